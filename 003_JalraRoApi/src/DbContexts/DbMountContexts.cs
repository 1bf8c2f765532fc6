/*
 * Runs a one-time warm-up when the host starts. A background service receives every registered
 * IMountDbContexts from dependency injection and calls Execute on each one, logging before and
 * after the loop.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using JalraRo.BL.DB;

namespace JalraRo.Api.DbContexts
{
    public class DbMountContexts : BackgroundService
    {
        private readonly ILogger<DbMountContexts> _logger;
        private readonly IEnumerable<IMountDbContexts> _mountDbContexts;
        

        public DbMountContexts(ILogger<DbMountContexts> logger
            , IEnumerable<IMountDbContexts> mountDbContexts
            )
        {
            _logger = logger;
            this._mountDbContexts = mountDbContexts;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            // Yields so that ExecuteAsync first returns a pending task; host startup then goes on
            // while the synchronous Execute calls run.
            await Task.Yield();
         _logger.LogInformation("Start Context Warmup");

            foreach (var context in _mountDbContexts)
            {
                // Runs in registration order; an exception ends the loop, so the contexts after it
                // are not warmed up.
                context.Execute();
            }
            _logger.LogInformation("Finish Context Warmup");
       
        }
    }
}

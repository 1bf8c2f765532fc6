/*
 * Flags a job for immediate execution by setting AusfuehrungJetzt to 1 and saving; returns false
 * when no job has the given ID and true after the save succeeds.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CYNOVIK.System.BL.Radix.Infrastructure;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.System.BL.Common.Helpers
{
    public static class JobHelper
    {
        public static async Task<bool> ExecuteJob(SystemContext systemContext, string jobId, CancellationToken cancellationToken = default)
        {
            JobsDb jobsdb = await systemContext.Jobs.Where(q => q.ID == jobId).FirstOrDefaultAsync();
            bool erfolgreich = false;
            if (jobsdb != null)
            {
                try
                {
                    jobsdb.AusfuehrungJetzt = 1;
                    await systemContext.SaveChangesAsync(cancellationToken);
                    erfolgreich = true;
                }
                catch (Exception ex)
                {
                    // The original exception object is not attached; only its message and inner
                    // exception text are carried over into the new message.
                    throw new InvalidOperationException($"{ex.Message} - {ex.InnerException}");
                }
            }

            return erfolgreich;
        }
    }
}

/*
 * Warms up Entity Framework contexts by scanning every loaded assembly for types deriving from
 * DbContext. Each one is resolved from one fresh DI scope, and its Model is read so the model is
 * built now rather than on first use. The elapsed time per context is logged.
 */
using JalraRo.BL.DB;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace JalraRo.BL.Radix.EntityFrameworkCore;

public class MountDbContexts : IMountDbContexts
{
    private readonly IServiceProvider _sp;

    public MountDbContexts(IServiceProvider sp)
    {
        _sp = sp;
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
    public Task Execute()
    {
        // Contexts resolved here belong to this scope and are disposed with it when the loop ends.
        using (var scope = _sp.CreateScope())
            foreach (var type in GetAll<DbContext>())
                try
                {
                    Stopwatch sw = new Stopwatch();
                    sw.Start();

                    // Unregistered types yield null and are skipped, and an
                    // InvalidOperationException from resolving or building is swallowed so the
                    // scan goes on.
                    var context = scope.ServiceProvider.GetService(type) as DbContext;
                    if (context != null)
                    {
                        _ = context.Model;
                        Serilog.Log.Logger.Information("Context {name} mounted in {time}", type.Name, sw.Elapsed);
                    }
                }
                catch (InvalidOperationException)
                {
                }

        return Task.CompletedTask;
    }

    private IEnumerable<Type> GetAll<T>() => AppDomain.CurrentDomain
        .GetAssemblies()
        .SelectMany(assembly => assembly.GetTypes())
        .Where(type => type.IsSubclassOf(typeof(T)))
        .Select(type => type);
}

/*
 * Base class for read-only data access: it holds a DbContext and gives subclasses queries over
 * chosen DbSets with AsNoTracking, so the results are not change-tracked.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace JalraRo.Core.BL.EntityFrameworkCore;

public class DbContextReadOnly<TContext> : IDbContextReadOnly<TContext>
    where TContext : DbContext
{
    protected readonly TContext _Context;

    public DbContextReadOnly(TContext context)
    {
        _Context = context;
    }

    protected IQueryable<T> GetReadOnly<T>(Func<TContext, DbSet<T>> getQueryable) where T : class
    {
        return getQueryable(_Context).AsNoTracking();
    }
}

using Microsoft.EntityFrameworkCore;

namespace JalraRo.Core.BL.EntityFrameworkCore.Interfaces
{
    /// <summary>
    /// Read-only access to a context, registered beside the context itself.
    /// </summary>
    public interface IDbContextReadOnly<TContext> where TContext : DbContext
    {
    }
}

/*
 * Declares a synchronous and an asynchronous way to get a new string id for an entity, given a
 * DbContext.
 */
using Microsoft.EntityFrameworkCore;
using System.Threading.Tasks;

namespace JalraRo.Core.BL.EntityFrameworkCore.Interfaces
{
    public interface INewIdService
    {
        Task<string> GetNewIdAsync(DbContext context, object entity);
        string GetNewId(DbContext context, object entity);
    }
}

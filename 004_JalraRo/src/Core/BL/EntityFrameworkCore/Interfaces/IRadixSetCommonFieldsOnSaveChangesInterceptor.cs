using Microsoft.EntityFrameworkCore.Diagnostics;

namespace JalraRo.Core.BL.EntityFrameworkCore.Interfaces
{
    /// <summary>
    /// Save interceptor that every Oracle context gets.
    /// </summary>
    public interface IRadixSetCommonFieldsOnSaveChangesInterceptor : ISaveChangesInterceptor
    {
    }
}

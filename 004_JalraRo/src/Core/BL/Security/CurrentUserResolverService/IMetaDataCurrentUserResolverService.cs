using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace JalraRo.BL.Base.CurrentUserResolverService.Interfaces
{
    /// <summary>
    /// Current user resolver that also returns the meta data the client sent at login.
    /// </summary>
    public interface IMetaDataCurrentUserResolverService : ICurrentUserResolverService
    {
        T GetMetaData<T>();
    }
}

using System.Threading.Tasks;

namespace JalraRo.Core.BL.Security
{
    /// <summary>
    /// Login of a user already authenticated by Active Directory (AdBearer token).
    /// </summary>
    public interface IActiveDirectoryLoginService
    {
        Task<LoginResult?> LoginAsync(string? code, string? language, string? licenseId);
    }
}

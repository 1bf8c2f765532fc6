using System.Threading.Tasks;

namespace JalraRo.Core.BL.Security
{
    /// <summary>
    /// Login with user name and password for a requested company, language and licence.
    /// Implementations write one of the two forms; each form calls the other.
    /// </summary>
    public interface IExtendedLoginService
    {
        Task<LoginResult?> LoginAsync(string username, string password, string? code, string? language, string? licenseId)
            => LoginAsync(username, password, code, language);

        Task<LoginResult?> LoginAsync(string username, string password, string? code, string? language)
            => LoginAsync(username, password, code, language, null);
    }
}

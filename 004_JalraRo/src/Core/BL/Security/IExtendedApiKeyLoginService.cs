using System.Threading.Tasks;

namespace JalraRo.Core.BL.Security
{
    /// <summary>
    /// Login with an api key for a requested company, language and licence.
    /// </summary>
    public interface IExtendedApiKeyLoginService
    {
        Task<LoginResult?> LoginAsync(string apiKey, string? code, string? language, string? licenseId);
    }
}

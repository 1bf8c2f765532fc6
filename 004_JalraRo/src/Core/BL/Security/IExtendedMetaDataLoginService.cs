using System.Threading.Tasks;

namespace JalraRo.Core.BL.Security
{
    /// <summary>
    /// Extended login that also receives the client's meta data.
    /// </summary>
    public interface IExtendedMetaDataLoginService
    {
        Task<LoginResult?> LoginAsync(string username, string password, string? code, string? language, string? licenseId, object? metaData);
    }
}

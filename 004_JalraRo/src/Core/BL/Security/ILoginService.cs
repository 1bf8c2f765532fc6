using System.Threading.Tasks;

namespace JalraRo.Core.BL.Security
{
    /// <summary>
    /// Login with user name and password (or client id and secret); the api key login passes the
    /// key alone. Returns null when the credentials are refused.
    /// </summary>
    public interface ILoginService
    {
        Task<LoginResult?> LoginAsync(string username, string password = null);
    }
}

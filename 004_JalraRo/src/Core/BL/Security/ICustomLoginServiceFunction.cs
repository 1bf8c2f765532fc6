using System.Threading.Tasks;

namespace JalraRo.Core.BL.Security
{
    /// <summary>
    /// Optional hook run after a successful app or extended login, before the token is made.
    /// </summary>
    public interface ICustomLoginServiceFunction
    {
        Task Execute(string username, string password, string? code, string? language);
    }
}

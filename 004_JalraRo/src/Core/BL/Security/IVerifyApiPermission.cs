namespace JalraRo.Core.BL.Security
{
    /// <summary>
    /// Checks whether the current user may call an endpoint (HTTP method, path and host in upper
    /// case as APIAuthorizationHandler passes them).
    /// </summary>
    public interface IVerifyApiPermission
    {
        bool HasPermission(string methode, string endpoint, string url);
    }
}

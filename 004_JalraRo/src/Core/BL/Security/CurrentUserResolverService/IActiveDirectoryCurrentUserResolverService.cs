namespace JalraRo.Core.BL.EntityFrameworkCore.Interfaces
{
    /// <summary>
    /// Reads the Active Directory user from the AdBearer token of the current request.
    /// </summary>
    public interface IActiveDirectoryCurrentUserResolverService
    {
        ADUser GetADUser();
        string GetEmail();
        string GetUserName();
        string GetLicenseId();
    }
}

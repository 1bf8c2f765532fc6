namespace JalraRo.Core.BL.EntityFrameworkCore.Interfaces
{
    /// <summary>
    /// Names of the Active Directory user taken from the AdBearer token.
    /// </summary>
    public class ADUser
    {
        public string GivenName { get; set; }
        public string FamilyName { get; set; }
    }
}

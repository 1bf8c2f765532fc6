namespace JalraRo.BL.Base.Security
{
    /// <summary>
    /// Active Directory application that the clients sign in to.
    /// </summary>
    public class ActiveDirectoryConfig
    {
        public string? TenantId { get; set; }
        public string? ClientId { get; set; }
        public string? ClientIdFrontend { get; set; }
    }
}

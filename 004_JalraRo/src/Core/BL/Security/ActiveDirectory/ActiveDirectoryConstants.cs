namespace JalraRo.BL.Base.Security
{
    public static class ActiveDirectoryConstants
    {
        /// <summary>
        /// Configuration section of the Active Directory application (also read by
        /// Microsoft.Identity.Web).
        /// </summary>
        public const string CONFIG_NAME = "AzureAd";
    }
}

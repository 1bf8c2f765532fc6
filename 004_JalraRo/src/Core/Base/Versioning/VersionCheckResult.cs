namespace JalraRo.BL.Versioning
{
    /// <summary>
    /// Answer of the version check: the API version, whether the check passed and why not.
    /// </summary>
    public class VersionCheckResult
    {
        public string Version { get; set; }
        public bool Ok { get; set; }
        public string Error { get; set; }
    }
}

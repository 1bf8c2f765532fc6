using System.Collections.Generic;
using System.Threading.Tasks;

namespace JalraRo.BL.Versioning
{
    /// <summary>
    /// Application specific check of the running API version against the minimum versions of the
    /// other components (versions.json).
    /// </summary>
    public interface IVersionCheckService
    {
        Task<VersionCheckResult> CheckVersion(string currentApiVersion, Dictionary<string, string> minVersions);
    }
}

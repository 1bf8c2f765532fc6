using JalraRo.BL.Versioning;
using MediatR;
using System.Collections.Generic;
using System.Threading.Tasks;
using CYNOVIK.MasterData.BL.Features.V0.ErpVersion;

namespace CYNOVIK.Core.BL.Radix.Feature.VersionCheck
{
    /// <summary>
    /// application specific services to check compatibility to other components in a distributed system
    /// </summary>
    public class VersionCheckService : IVersionCheckService
    {
        private readonly IMediator _Mediator;


        public VersionCheckService(IMediator mediator)
        {
            _Mediator = mediator;
        }


        /// <summary>
        /// perform version check in distributed systems
        /// </summary>
        /// <returns>
        /// the current API version is always returned by this function (used as version info for clients checking their compatibility)
        /// </returns>
        public async Task<VersionCheckResult> CheckVersion(string currentApiVersion, Dictionary<string, string> minVersions)
        {
            // The indexer throws KeyNotFoundException when minVersions has no "ERP_RADIX" entry;
            // no default applies.
            var erpVersionMin = minVersions["ERP_RADIX"];

            var isOK = true;
            var error = "";
            var version = currentApiVersion;
            var q = await _Mediator.Send(new ErpVersionQuery() { Project = "RADIX" });
            // A positive result means the required minimum is above the reported ERP version. For
            // example, a minimum of "2.10" against "2.9" fails the check, while "2.10" against
            // "2.10.1" passes.
            if (CompareVersions(erpVersionMin, q) > 0)
            {
                isOK = false;
                error = $"ERP Version {q} (min. {erpVersionMin})!";
            }

            return new VersionCheckResult
            {
                Version = version,
                Ok = isOK,
                Error = error
            };
        }


        /// <summary>
        /// When both strings parse as System.Version, they are compared numerically, so "2.10"
        /// ranks above "2.9". Otherwise the comparison falls back to case-insensitive ordinal text.
        /// This includes a single number such as "5", which TryParse rejects, and there "2.10"
        /// ranks below "2.9".
        /// </summary>
        private static int CompareVersions(string a, string b)
        {
            if (global::System.Version.TryParse(a, out var va) && global::System.Version.TryParse(b, out var vb))
                return va.CompareTo(vb);
            return string.Compare(a, b, global::System.StringComparison.OrdinalIgnoreCase);
        }
    }


}

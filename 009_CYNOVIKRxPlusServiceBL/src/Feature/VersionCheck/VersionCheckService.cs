/*
 * Checks whether the ERP version reported through MediatR meets the minimum given under the
 * ERP_RADIX key, and returns the API version passed in together with an ok flag and an error text.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using JalraRo.BL.Versioning;
using CYNOVIK.MasterData.BL.Features.V0.ErpVersion;
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Feature.VersionCheck
{
    public class VersionCheckService : IVersionCheckService
    {
        private readonly IMediator _Mediator;

        public VersionCheckService(IMediator mediator)
        {
            _Mediator = mediator;
        }

        public async Task<VersionCheckResult> CheckVersion(string currentApiVersion, Dictionary<string, string> minVersions)
        {
            // The dictionary indexer throws KeyNotFoundException if ERP_RADIX is absent, so
            // callers must always supply it.
            string erpVersionMin = minVersions["ERP_RADIX"];

            var isOK = true;
            var error = "";
            var version = currentApiVersion;

            string currentErpVersion = await _Mediator.Send(new ErpVersionQuery { Project = "RADIX" });

            // Versions compare by their numbers, so a minimum of "9.0" admits ERP version "10.0".
            if (global::System.Version.TryParse(erpVersionMin, out var min) && global::System.Version.TryParse(currentErpVersion, out var current)
                ? min > current
                : global::System.StringComparer.OrdinalIgnoreCase.Compare(erpVersionMin, currentErpVersion) > 0)
            {
                isOK = false;
                // For example, a reported 8.5 against a minimum of 9.0 gives Ok false and the text
                // "ERP Version 8.5 (min. 9.0)!"; on success the error stays empty.
                error = $"ERP Version {currentErpVersion} (min. {erpVersionMin})!";
            }

            return new VersionCheckResult
            {
                Version = version,
                Ok = isOK,
                Error = error
            };
        }
    }
}

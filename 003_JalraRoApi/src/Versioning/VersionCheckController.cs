/*
 * Serves GET versionCheck by reading the minimum versions from versions.json and the running API
 * version, then returning whatever IVersionCheckService.CheckVersion reports. A missing resource
 * or missing version info surfaces as CustomException, which the error handler turns into a JSON
 * body.
 */
using System;
using System.Threading.Tasks;
using JalraRo.Api.Exceptions;
using JalraRo.BL.Versioning;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace JalraRo.Api.Versioning
{
    [Route("versionCheck")]
    [ApiController]
    public class VersionCheckController
    {
        private IVersionCheckService VersionCheckService { get; set; }


        public VersionCheckController(IVersionCheckService versionCheckService)
        {
            VersionCheckService = versionCheckService;
        }

        /// <summary>
        /// Versis
        /// </summary>
        [HttpGet]
        [SwaggerOperation(Tags = new[] { "Utils" })]
        public async Task<VersionCheckResult> VersionCheck()
        {

            // Can be null when versions.json has no minVersions, and is passed on unchanged.
            var minVersions = VersionsHelper.GetMinVersionsFromFile();
            var apiVersion = VersionsHelper.GetCurrentApiVersion();

            var result = await VersionCheckService.CheckVersion(apiVersion, minVersions);

            return result;

        }
    }
}

using System.Threading.Tasks;
using JalraRo.Api.Exceptions;
using JalraRo.BL.Versioning;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;

namespace JalraRo.Api.Versioning
{
    [Route("version")]
    [ApiController]
    public class VersionController
    {
        /// <summary>
        /// Versis
        /// </summary>
        [HttpGet]
        [SwaggerOperation(Tags = new[] { "Utils" })]
        public async Task<string> GetVersion()
        {
            // Returns "Major.Minor.Build" of the entry assembly, for example 2.4.1 for assembly
            // version 2.4.1.0.
            return VersionsHelper.GetCurrentApiVersion();

        }
    }
}

/*
 * Serves two GET endpoints under "infos": the API version from VersionsHelper and the configured
 * database name.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Swashbuckle.AspNetCore.Annotations;
using System.Threading.Tasks;
using static JalraRo.Api.Infos.InfosDto;

namespace JalraRo.Api.Infos
{
    [Route("infos")]
    [ApiController]
    public class InfosController
    {
        /// <summary>
        /// The whole app configuration, read on each request.
        /// </summary>
        private readonly Microsoft.Extensions.Configuration.IConfiguration _configuration;
        
        public InfosController(Microsoft.Extensions.Configuration.IConfiguration configuration) 
        {
            _configuration = configuration;
        }
        
        [HttpGet("version")]
        [SwaggerOperation(Tags=new[] {"Utils"})]

        public async Task<string> GetVersion()
        { 
            var version = Versioning.VersionsHelper.GetCurrentApiVersion();
            return version;
        }
         
        [HttpGet("database")]
        [SwaggerOperation(Tags=new[] {"Utils"})]
        public async Task<DatabaseInfos> GetDatabase()
        {
            // Lookup order is Db:Database, then Db:SID, then OracleDbSettings:SID, and an empty
            // value counts as missing. For example, an empty Database with Db:SID set to "ORCL"
            // returns "ORCL"; if none is set, Name is null.
            string? databaseName = null ;
           var dbSection=  _configuration.GetSection("Db");
           databaseName= dbSection.GetValue<string>("Database");
           if (string.IsNullOrEmpty(databaseName))
           {
                databaseName= dbSection.GetValue<string>("SID");
                if (string.IsNullOrEmpty(databaseName))
                {
                    databaseName= _configuration.GetSection("OracleDbSettings").GetValue<string>("SID");
                }
            }
            
           return new DatabaseInfos()
            {
                Name = databaseName,
            };
        }
    }
}

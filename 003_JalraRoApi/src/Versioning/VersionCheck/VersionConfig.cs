/*
 * Holds a single version string under a lowercase property name.
 */
using Microsoft.Extensions.DependencyInjection;

namespace JalraRo.Api.Versioning.VersionCheck
{
    public class VersionConfig
    {
        public string version { get; set; }
    }
}

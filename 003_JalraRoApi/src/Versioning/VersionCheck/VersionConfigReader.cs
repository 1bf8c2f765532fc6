/*
 * Loads versions.json as text by searching the embedded resources of the assemblies that the entry
 * assembly references. Any failure, including a missing entry assembly, becomes a CustomException
 * with a fixed message.
 */
using System.Reflection;
using JalraRo.Api.Exceptions;
using JalraRo.Api.Helpers;
using Microsoft.Extensions.DependencyInjection;

namespace JalraRo.Api.Versioning.VersionCheck
{
    public static class VersionConfigReader
    {
        public static string Read()
        {
            try
            {
                return JalraRo.Api.Helpers.AssemblyExtensions.ReadResourcesAsync(Assembly.GetEntryAssembly().GetReferencedAssemblies(), "versions.json");

            }
            catch
            {
                throw new CustomException("versions.json file not found or not set as EmbeddedResource in project");

            }
        }
    }
}

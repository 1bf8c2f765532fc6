/*
 * Provides the running API version and the minimum-version map from versions.json for the version
 * endpoints.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using JalraRo.Api.Exceptions;

namespace JalraRo.Api.Versioning
{
    public static class VersionsHelper
    {

        public static string GetCurrentApiVersion()
        {
            try
            {
                var currentAssemblyVersion = Assembly.GetEntryAssembly().GetName().Version;
                var currentVersion = currentAssemblyVersion.Major + "." + currentAssemblyVersion.Minor + "." +
                                     currentAssemblyVersion.Build;
                return currentVersion;
            }
            catch
            {
                throw new CustomException("No version info found on this project");
            }
        }

        public static Dictionary<string, string> GetMinVersionsFromFile()
        {
            var versionFileContent = VersionCheck.VersionConfigReader.Read();

            // Returns null when the file content is the JSON literal null or has no minVersions
            // key.
            return JsonSerializer.Deserialize<VersionsJson>(versionFileContent)?.minVersions;
        }

        /// <summary>
        /// The property names are lowercase to match the file's keys, because the default
        /// deserializer matches names case-sensitively.
        /// </summary>
        class VersionsJson
        {
            public string moduleCode { get; set; }

            public string projectCode { get; set; }

            public Dictionary<string, string> minVersions { get; set; }

            public string id { get; set; }
        }

    }
}

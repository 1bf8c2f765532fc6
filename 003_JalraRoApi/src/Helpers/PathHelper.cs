/*
 * Locates the app's working directories and probes the file system. It finds the base path, checks
 * whether appsettings.json sits beside the process executable, and tests whether a file opens for
 * writing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace JalraRo.Api.Helpers
{
    public static class PathHelper
    {
        public static string GetBasePath()
        {
           var envName= Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT");
           // A case-sensitive match against "Development"; only in that case is the working
           // directory used unconditionally.
           if(envName == Microsoft.Extensions.Hosting.Environments.Development){
                return Directory.GetCurrentDirectory();
            }else{
                // MainModule is the process executable. Under the dotnet host that is dotnet
                // itself, whose directory normally lacks appsettings.json, so the working
                // directory is used instead.
                using var app = Process.GetCurrentProcess().MainModule;
                var fn = Path.GetDirectoryName(app?.FileName);

                if (!string.IsNullOrEmpty(fn) && File.Exists(Path.Combine(fn, "appsettings.json")))
                {
                    return fn;
                }
                return Directory.GetCurrentDirectory();
            }
        }
        
        /// <summary>
        /// Returns true exactly when appsettings.json exists beside the executable; the deployment
        /// code uses this to choose between Windows-service and IIS setup. A null module or empty
        /// directory gives false.
        /// </summary>
        public static bool IsWindowsService()
        {
            using var app = Process.GetCurrentProcess().MainModule;
            var fn = Path.GetDirectoryName(app?.FileName);

            if (!string.IsNullOrEmpty(fn) && File.Exists(Path.Combine(fn, "appsettings.json")))
            {
                return true;
            }
            
            isWindowsService();
            return false;
        }

        [Obsolete("Use IsWindowsService instead")]
        public static bool isWindowsService()
        {
            using var app = Process.GetCurrentProcess().MainModule;
            var fn = Path.GetDirectoryName(app?.FileName);
            if (string.IsNullOrEmpty(fn))
            {
                return false;
            }
            if (File.Exists(Path.Combine(fn, "appsettings.json")))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when the file can be opened for writing by the current user.
        /// </summary>
        public static bool HasWritePermissionOnFile(string path)
        {
            try
            {
                // Opening a missing file throws, so it yields false. FileShare.ReadWrite lets the
                // check succeed while others hold the file open. Any exception, including denied
                // access, gives false.
                using (File.Open(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        [Obsolete("Not working in lib")] 
        public static string GetServiceNameNotWorkingInLib()
        {
            // Returns the simple name of the assembly that called this method.
            var name = Assembly.GetCallingAssembly().GetName();
            return name.Name;
        }
    }
}

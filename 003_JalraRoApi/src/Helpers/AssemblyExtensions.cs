/*
 * Reads embedded manifest resources as text, choosing the resource whose name ends with the given
 * string; both methods run synchronously.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace JalraRo.Api.Helpers
{
    public static class AssemblyExtensions
    {
        public static string ReadResourceAsync(this Assembly assembly,string name)
        {
            // Single throws when no resource, or more than one, ends with name. For example,
            // "query.sql" matches "App.Sql.query.sql", but throws if "App.Other.query.sql" also
            // exists.
            var resourceName= assembly.GetManifestResourceNames().Single(str => str.EndsWith(name));
            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }
        
        public static string ReadResourcesAsync(this AssemblyName[] assemblies,string name){
            foreach(var assemblyName in assemblies){
                // Any failure for an assembly, whether a failed load, no match or several matches,
                // is swallowed and the next assembly is tried. The first text read wins, and the
                // result is null when none is found.
                try{
                    Assembly assembly= Assembly.Load(assemblyName);
                    string resourceName= assembly.GetManifestResourceNames().Single(str => str.EndsWith(name));
                    using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        return reader.ReadToEnd();
                    }
                }catch{
                    
                }
            }
            return null;
        }
        
    }
}

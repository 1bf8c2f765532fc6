using Microsoft.Extensions.Configuration;
using System.Collections.Generic;
using System.Linq;

namespace JalraRo.BL.Radix.Configuration;

public static class ConfigurationExtensions
{
    /// <summary>
    /// Returns a flat snapshot of keys and values. Later changes or reloads of the source are not
    /// seen.
    /// </summary>
    public static IConfiguration DeepClone(this IConfiguration configuration)
    {
        // Create a dictionary to store all the configuration values
        var dict = new Dictionary<string, string>();

        // Traverse the configuration tree and add each value to the dictionary
        foreach (KeyValuePair<string, string> kvp in configuration.AsEnumerable())
        {
            // The indexer is used, so a repeated key overwrites the earlier value instead of
            // throwing.
            dict[kvp.Key] = kvp.Value;
        }

        // Create a new configuration object in memory
        var root = new ConfigurationBuilder()
            .AddInMemoryCollection(dict)
            .Build();

        return root;
    }
}

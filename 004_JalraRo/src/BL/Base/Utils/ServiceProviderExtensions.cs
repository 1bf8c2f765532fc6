/*
 * Builds a map from each registered service type to its ServiceDescriptor by reading the
 * provider's engine, call-site factory and descriptor lookup through reflection, using member
 * names given as strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;

namespace JalraRo.BL.Base.Utils;

public static class ServiceProviderExtensions
{
    public static Dictionary<Type, ServiceDescriptor> GetAllServiceDescriptors(this IServiceProvider provider)
    {
        var serviceDescriptors = new Dictionary<Type, ServiceDescriptor>();
        var engine = ReflectionHelper.GetFieldValue(provider, "_engine");
        var callSiteFactory = ReflectionHelper.GetPropertyValue(engine, "CallSiteFactory");
        var descriptorLookup = ReflectionHelper.GetFieldValue(callSiteFactory, "_descriptorLookup") as IDictionary;

        // If the lookup cannot be read as an IDictionary, the returned dictionary is empty.
        if (descriptorLookup != null)
        {
            foreach (DictionaryEntry entry in descriptorLookup)
            {
                // Only the value of each entry's Last property is kept, so each type maps to one
                // descriptor.
                serviceDescriptors.Add((Type)entry.Key, (ServiceDescriptor)ReflectionHelper.GetPropertyValue(entry.Value, "Last"));
            }
        }
        return serviceDescriptors;
    }
}

/*
 * Turns one Radix config entry into a JSON object for an OpenAPI extension. The constructor copies
 * the entry's values onto this subclass by reflection. Write then emits them with keys taken from
 * the member names through nameof.
 */
using Microsoft.OpenApi;
using Microsoft.OpenApi.Interfaces;
using Microsoft.OpenApi.Writers;
using JalraRo.Api.Configuration;
using System.Reflection;

namespace JalraRo.Api.OpenApi.RadixConfig;

internal class OpenApiRadixConfigWriter : OpenApiRadixConfig, IOpenApiExtension
{
    public OpenApiRadixConfigWriter(OpenApiRadixConfig config)
    {
        if (config != null)
        {
            // Copies each public property of the source's runtime type that the writer also has,
            // matched by name; a property declared only on a further derived source type is
            // skipped.
            foreach (var property in config.GetType().GetProperties())
            {
                if (! (GetType().GetProperty(property.Name) is null))
                {
                    var value = property.GetValue(config);
                    GetType().GetProperty(property.Name).SetValue(this, value);
                }
            }
        }
    }

    public void Write(IOpenApiWriter writer, OpenApiSpecVersion specVersion)
    {
        if (writer != null)
        {
            writer.WriteStartObject();
            // The keys come from nameof, so renaming these members changes the emitted JSON keys.
            writer.WriteProperty(nameof(name), name);
            writer.WriteProperty(nameof(configName), configName);
            writer.WriteProperty(nameof(group), group);

            writer.WritePropertyName(nameof(type));
            writer.WriteStartObject();
            writer.WriteProperty(nameof(type.fieldspec), type.fieldspec);
            // The fieldspecOptions sub-object, with its type, length and decimals, is written only
            // when fieldspecOptions is set.
            if (type.fieldspecOptions != null)
            {
                writer.WritePropertyName(nameof(type.fieldspecOptions));
                writer.WriteStartObject();
                writer.WriteProperty(nameof(type.fieldspecOptions.type), type.fieldspecOptions.type);
                writer.WriteProperty(nameof(type.fieldspecOptions.length), type.fieldspecOptions.length);
                writer.WriteProperty(nameof(type.fieldspecOptions.decimals), type.fieldspecOptions.decimals);
                writer.WriteEndObject();
            }
            writer.WriteEndObject();

            // required is omitted when false, so a reader should treat a missing key as false.
            if (required)
            {
                writer.WriteProperty(nameof(required), required);
            }

            // Omitted when null, just as descriptions is omitted when null or empty.
            if (defaultValue != null)
            {
                writer.WritePropertyName(nameof(defaultValue));
                writer.WriteValue(defaultValue);
            }

            if (descriptions != null && descriptions.Count > 0)
            {
                writer.WritePropertyName(nameof(descriptions));
                writer.WriteStartObject();
                foreach (var description in descriptions)
                {
                    // Each key's ToString() becomes a property name, so an entry whose key prints
                    // as en with value Name is written as "en": "Name" inside the descriptions
                    // object.
                    writer.WritePropertyName(description.Key.ToString());
                    writer.WriteValue(description.Value);
                }
                writer.WriteEndObject();
            }

            writer.WriteEndObject();
        }
    }
}

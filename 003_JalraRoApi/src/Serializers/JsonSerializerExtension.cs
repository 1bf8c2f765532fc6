/*
 * Configures MVC's JSON options from a small set of switches. AddIMJsonSerializer creates this
 * namespace's own JsonSerializerOptions with every switch on and lets the caller change them
 * through the chained Enable methods. It applies them when MVC builds its System.Text.Json
 * options, and adds the TimeSpan converter in every case.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Localization;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Serilog;
using Serilog.Context;
using System;
using JalraRo.Api.Exceptions;
using JalraRo.Api.Serializers.Convertors;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Controllers;
using Serilog.Debugging;

namespace JalraRo.Api.Serializers
{
    public static class JsonSerializerExtension
    {
        public static IMvcBuilder AddIMJsonSerializer(this IMvcBuilder builder, Action<JsonSerializerOptions> opt = null)
        {
            if (builder == null)
                throw new ArgumentNullException("builder");

            var jsonSerializerOptions = new JsonSerializerOptions();

            // For example, opt => opt.EnableStringEnumConvertor(false) keeps enums as numbers
            // while null skipping and ISO dates stay on.
            if (opt != null) opt(jsonSerializerOptions);

            // This lambda runs later, when MVC's options are built, and reads the switches from
            // the object configured above.
            builder.AddJsonOptions(jsonOpt =>
            {
                if (jsonSerializerOptions.IgnoreNullValues) jsonOpt.JsonSerializerOptions.DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull;

                if (jsonSerializerOptions.StringEnumConvertor) jsonOpt.JsonSerializerOptions.Converters.Add(new System.Text.Json.Serialization.JsonStringEnumConverter());

                if (jsonSerializerOptions.DateTimeToISOConvertor) jsonOpt.JsonSerializerOptions.Converters.Add(new DateTimeISOConvertor());

                jsonOpt.JsonSerializerOptions.Converters.Add(new TimeSpanConverter());
            });
            
            return builder;
        }
    }

    /// <summary>
    /// Shares its name with the System.Text.Json type but only holds switches. Its internal
    /// constructor and setters leave the Enable methods as the only way for other assemblies to
    /// change them.
    /// </summary>
    public class JsonSerializerOptions
    {
        internal bool IgnoreNullValues { get; set; } = true;
        internal bool StringEnumConvertor { get; set; } = true;

        internal bool DateTimeToISOConvertor { get; set; } = true;

        internal JsonSerializerOptions() { }

        public JsonSerializerOptions EnableIgnoreNullValues(bool enable = true)
        {
            this.IgnoreNullValues = enable;
            return this;
        }

        public JsonSerializerOptions EnableStringEnumConvertor(bool enable = true)
        {
            this.StringEnumConvertor = enable;
            return this;
        }

        public JsonSerializerOptions EnableDateTimeToISOConvertor(bool enable = true)
        {
            this.DateTimeToISOConvertor = enable;
            return this;
        }
    }
}

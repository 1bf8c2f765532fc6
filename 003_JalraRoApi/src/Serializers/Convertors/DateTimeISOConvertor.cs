/*
 * Reads and writes DateTime as text in a fixed ISO-like layout with milliseconds and a trailing Z.
 * Input in date-only form is also accepted.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Globalization;
using System;

namespace JalraRo.Api.Serializers.Convertors
{
    public class DateTimeISOConvertor : JsonConverter<DateTime>
    {
        private const string dateTimeISOFormatString = "yyyy-MM-ddTHH:mm:ss.fffZ";
        private const string dateFormatString = "yyyy-MM-dd";

        public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            try
            {
                // The Z is matched as a literal character. If this layout fails, the date-only
                // layout is tried, and a FormatException from that second attempt propagates to
                // the caller.
                return DateTime.ParseExact(reader.GetString(), dateTimeISOFormatString, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return DateTime.ParseExact(reader.GetString(), dateFormatString, CultureInfo.InvariantCulture);
            }
        }

        public override void Write(Utf8JsonWriter writer, DateTime value, System.Text.Json.JsonSerializerOptions options)
        {
            ArgumentNullException.ThrowIfNull(writer, nameof(writer));
            // The value is shifted to UTC first, with ToUniversalTime treating Unspecified as
            // local time. It is then written with exactly three fractional digits.
            writer.WriteStringValue(value.ToUniversalTime().ToString(dateTimeISOFormatString, CultureInfo.InvariantCulture));
        }
    }
}

/*
 * Reads nullable TimeSpan values from JSON strings and writes them as constant-format strings, or
 * null when there is no value.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace JalraRo.Api.Serializers.Convertors
{
    public class TimeSpanConverter : JsonConverter<TimeSpan?>
        { 
        public override TimeSpan? Read(ref Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            // Numbers and any other non-string tokens are rejected with a JsonException.
            if (reader.TokenType != JsonTokenType.String)
            {
                throw new JsonException();
            }

            string timespanString = reader.GetString();

            if (timespanString == null)
            {
                return null;
            }

            // Parsed with the current culture: "00:15:00" gives 15 minutes and "2.00:30:00" gives
            // 2 days 30 minutes. Text that cannot be parsed throws FormatException.
            return TimeSpan.Parse(timespanString);
        }

        public override void Write(Utf8JsonWriter writer, TimeSpan? value, System.Text.Json.JsonSerializerOptions options)
        {
            // The constant format keeps sign, days and fractions, so 1 day 2 hours is written as "1.02:00:00".
            writer.WriteStringValue(value.HasValue ? value.Value.ToString("c") : null );
        }
    }
}

/*
 * A named mailbox category. Its CategoryColor is written to JSON as the name instead of a number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace JalraRo.Exchange.Categories
{
    public class Category
    {
        public string Name { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public CategoryColor Color { get; set; }
    }
}

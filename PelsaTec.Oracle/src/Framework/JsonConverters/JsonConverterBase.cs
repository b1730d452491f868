using Newtonsoft.Json;

namespace PelsaTec.Oracle.Framework.JsonConverters
{
    /// <summary>
    /// Reading converters get plain writing: the value is written by a serializer that holds no
    /// converters, so a converter matching the value's own type does not call itself again.
    /// </summary>
    public abstract class JsonConverterBase : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var plain = new JsonSerializer { NullValueHandling = serializer.NullValueHandling };
            plain.Serialize(writer, value);
        }
    }
}

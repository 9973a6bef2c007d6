using Newtonsoft.Json;
using System;

namespace Managed.IoT.Tools.Converters
{
    /// <summary>
    /// Tool ids are kept zero based (station index) and shown as the one based station number
    /// </summary>
    public class ToolIdConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(int);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return Convert.ToInt32(reader.Value) - 1;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue((int)value + 1);
        }
    }
}

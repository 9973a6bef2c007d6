using Managed.IoT.Process.Hpr;
using Newtonsoft.Json;
using System;

namespace Managed.IoT.Converters
{
    /// <summary>
    /// Writes a cutting surface by its name (A, B, U) and reads it back from that name
    /// </summary>
    public class CuttingSurfaceTypeConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(CuttingSurfaceType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return Enum.Parse(typeof(CuttingSurfaceType), (string)reader.Value);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(((CuttingSurfaceType)value).ToString());
        }
    }
}

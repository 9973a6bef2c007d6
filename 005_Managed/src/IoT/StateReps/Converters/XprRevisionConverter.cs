/*
 * Converts XprRevision to and from a two-element JSON array with the major revision first and the
 * minor second, so Major "A" with Minor 3 reads and writes as ["A", 3].
 */
using Managed.IoT.StateReps.Xpr;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;

namespace Managed.IoT.StateReps.Converters
{
    public class XprRevisionConverter : JsonConverter
    {
        public override bool CanWrite => true;
        public override bool CanRead => true;

        public override bool CanConvert(Type objectType)
        {
            return (objectType == typeof(XprRevision));
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.StartArray)
            {
                XprRevision revision = new XprRevision();

                JArray objArray = JArray.Load(reader);

                // Index 0 becomes Major as a string and index 1 becomes Minor as an int. An array
                // with fewer than two elements throws when indexed.
                revision.Major = objArray[0].ToObject<string>();
                revision.Minor = objArray[1].ToObject<int>();

                return revision;
            }

            // Any other token, such as a JSON null, yields null instead of a revision.
            return null;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            XprRevision rev = (XprRevision)value;

            // Writes the same array shape that ReadJson expects, so a value round-trips through
            // this converter.
            writer.WriteStartArray();
            writer.WriteValue(rev.Major);
            writer.WriteValue(rev.Minor);
            writer.WriteEndArray();
        }
    }
}

/*
 * Turns off the default writing of enumerables so null items are skipped. An item list such as [1,
 * null, 2] is written as [1,2]. CanRead is false, so reading keeps Newtonsoft's own handling, and
 * Instance is a shared copy to add to serializer settings.
 */
using Newtonsoft.Json;
using System;
using System.Collections;

namespace Managed.IoT.Converters
{
    /// <summary>
    /// Writes an enumerable that is not a map (dictionary) as an array, leaving out its null items
    /// </summary>
    public class IgnoreNullsInEnumerableNonMapsJsonConverter : JsonConverter
    {
        public static IgnoreNullsInEnumerableNonMapsJsonConverter Instance = new IgnoreNullsInEnumerableNonMapsJsonConverter();

        public override bool CanRead => false;

        public override bool CanConvert(Type objectType)
        {
            // Strings are enumerables of char and JTokens are enumerable too, so both are excluded
            // to keep their usual form. Dictionaries are excluded so they stay JSON objects.
            return typeof(IEnumerable).IsAssignableFrom(objectType) &&
                !typeof(IDictionary).IsAssignableFrom(objectType) &&
                objectType != typeof(string) &&
                !typeof(Newtonsoft.Json.Linq.JToken).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteStartArray();
            foreach (var item in (IEnumerable)value)
            {
                if (item != null)
                {
                    // Each item goes back through the serializer, so a nested list also loses its
                    // nulls when that serializer holds this converter.
                    serializer.Serialize(writer, item);
                }
            }
            writer.WriteEndArray();
        }
    }
}

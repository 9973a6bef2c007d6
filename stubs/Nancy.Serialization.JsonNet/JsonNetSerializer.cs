// Stand-in for Nancy.Serialization.JsonNet (not served by NuGet here): a Nancy ISerializer
// that hands the work to Newtonsoft.Json.
using System.Collections.Generic;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace Nancy.Serialization.JsonNet
{
    public class JsonNetSerializer : ISerializer
    {
        private readonly JsonSerializer _serializer;

        public JsonNetSerializer() : this(JsonSerializer.CreateDefault())
        {
        }

        public JsonNetSerializer(JsonSerializer serializer)
        {
            _serializer = serializer;
        }

        public IEnumerable<string> Extensions
        {
            get { yield return "json"; }
        }

        public bool CanSerialize(string contentType)
        {
            if (string.IsNullOrEmpty(contentType))
            {
                return false;
            }
            var mediaType = contentType.Split(';')[0].Trim().ToLowerInvariant();
            return mediaType == "application/json" || mediaType == "text/json" || mediaType.EndsWith("+json");
        }

        public void Serialize<TModel>(string contentType, TModel model, Stream outputStream)
        {
            using (var writer = new JsonTextWriter(new StreamWriter(outputStream, new UTF8Encoding(false), 1024, true)))
            {
                _serializer.Serialize(writer, model);
            }
        }
    }
}

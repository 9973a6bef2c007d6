/*
 * Turns calls into one-line JSON-RPC 2.0 messages and reply lines back into Response objects, whose
 * result is a Dictionary<string, object> of the reply's named values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace InternalComms
{
    /// <summary>
    /// Formatting.None keeps each message on one line, which the line-based transport needs. Null
    /// parameters become {}, so "params" is always sent. Otherwise JToken.FromObject takes the
    /// public properties and skips [JsonIgnore] ones such as Request.Callback. For example, id 3
    /// with a ToggleManualMode gives
    /// {"jsonrpc":"2.0","method":"ToggleManualMode","params":{},"id":3}.
    /// </summary>
    public class JsonRpcSerializer
    {
        public string Serialize(long id, string method, object parameters)
        {
            var message = new JObject
            {
                ["jsonrpc"] = "2.0",
                ["method"] = method,
                ["params"] = parameters == null ? new JObject() : JToken.FromObject(parameters),
                ["id"] = id
            };
            return message.ToString(Formatting.None);
        }

        /// <summary>
        /// A missing or null id becomes 0. The result is kept only when it is a JSON object; a
        /// number, string or array leaves result null. An error object gives its "message", and any
        /// other error token gives its text. A line that is not a JSON object makes JObject.Parse
        /// throw.
        /// </summary>
        public Response Deserialize(string line)
        {
            var message = JObject.Parse(line);
            var response = new Response { id = message.Value<long?>("id") ?? 0 };
            var result = message["result"] as JObject;
            if (result != null)
                response.result = result.ToObject<Dictionary<string, object>>();
            if (message["error"] != null)
                response.error = message["error"].Type == JTokenType.Object ? (string)message["error"]["message"] : message["error"].ToString();
            return response;
        }
    }
}

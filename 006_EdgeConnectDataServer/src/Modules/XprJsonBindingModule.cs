/*
 * Exposes the tool-station model over HTTP at /xpr. A POST passes its body to the model's Update,
 * then answers 200 with the model wrapped in an "xpr-response" object only if the field-bus state
 * allows it, otherwise 503. A GET refreshes the model without input and writes items straight out
 * as compact JSON. Both handlers share the single injected model, so each request overwrites the
 * items the other may read.
 */
using System;
using System.Text;

using Nancy;
using Nancy.Json;
using Nancy.Hosting.Self;
using Nancy.Extensions;
using Nancy.Serialization.JsonNet;
using Nancy.Responses;
using Newtonsoft.Json.Linq;

using EdgeConnectDataServer.Models;
using EdgeConnectDataServer;

namespace EdgeConnectDataServer.Modules
{
    public class XprJsonBindingModule : JsonBindingModule
    {
        public XprJsonBindingModule(IXprResponseModel response) : base()
        {
            // RetainCasing keeps property names exactly as the models spell them instead of
            // camel-casing them.
            JsonSettings.RetainCasing = true;
            // Handle Post messages (the first half of a full connection startup)
            this.Post["/xpr", true] = async (x, ct) => {
                // Update must finish before items is read below, so the state check sees fresh
                // data.
                await response.Update(this.Request.Body.AsString());

                dynamic output = null;
                HttpStatusCode statusCode = HttpStatusCode.ServiceUnavailable;
                string reasonPhrase = "EtherCAT network is unavailable.";
                // Only "OPERATIONAL" or "SAFE" gives a 200; any other state, e.g. "INIT", keeps
                // the 503 defaults above and a null body.
                if (response.items.FieldBusNetworkState == "OPERATIONAL" || response.items.FieldBusNetworkState == "SAFE")
                {
                    output = new JObject();
                    // The whole model is serialized, so the data appears as {"xpr-response":
                    // {"items": ...}}.
                    output.Add("xpr-response", JObject.FromObject(response));
                    statusCode = HttpStatusCode.OK;
                    reasonPhrase = "";
                }

                // On failure output is still null, so GetResponse receives null content.
                return GetResponse(output, statusCode, reasonPhrase);
            };

            // Handle Get messages to support initial requests
            JsonSettings.RetainCasing = true;
            this.Get["/xpr", true] = async (x, ct) => {
                await response.Update();
                JObject dynamicAsJObject = response.items;
                // Formatting.None writes the JSON without whitespace; the bytes are built in
                // advance so the Contents delegate only copies them to the stream.
                byte[] jsonBytes = Encoding.UTF8.GetBytes(dynamicAsJObject.ToString(Newtonsoft.Json.Formatting.None));
                var httpResponse = new Response()
                {
                    ContentType = "application/json",
                    Contents = s => s.Write(jsonBytes, 0, jsonBytes.Length)
                };

                return httpResponse;
            };
        }

        /// <summary>
        /// Builds a Json.NET-serialized response carrying the given status code and reason phrase.
        /// </summary>
        internal static Response GetResponse(JObject content, HttpStatusCode statusCode, string reasonPhrase)
        {
            var response = new JsonResponse(content, new JsonNetSerializer())
            {
                StatusCode = statusCode,
                ReasonPhrase = reasonPhrase,
            };
            return response;
        }
    }
}

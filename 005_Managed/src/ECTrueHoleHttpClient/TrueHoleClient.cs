/*
 * The suite's client of the True Hole conversion service. Convert posts the settings and the part
 * as a JSON body to "<baseUri>/convert" with the subscription key in the Ocp-Apim-Subscription-Key
 * header and returns the response body, which is the converted part. A call that fails (no
 * answer, or a status that is not success) throws.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Text;

namespace Jalsarex.ECTrueHoleHttpClient
{
    public class TrueHoleClient
    {
        private readonly string _subscriptionKey;
        private readonly string _baseUri;

        public TrueHoleClient(string subscriptionKey, string baseUri)
        {
            _subscriptionKey = subscriptionKey;
            _baseUri = baseUri;
        }

        public string Convert(string settings, string part)
        {
            var body = new JObject { ["settings"] = settings, ["part"] = part };
            using (var client = new HttpClient())
            using (var request = new HttpRequestMessage(HttpMethod.Post, new Uri(new Uri(_baseUri.TrimEnd('/') + "/"), "convert")))
            {
                request.Headers.Add("Ocp-Apim-Subscription-Key", _subscriptionKey);
                request.Content = new StringContent(body.ToString(), Encoding.UTF8, "application/json");
                using (var response = client.SendAsync(request).GetAwaiter().GetResult())
                {
                    response.EnsureSuccessStatusCode();
                    return response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                }
            }
        }
    }
}

/*
 * Stand-in for the Application Insights ingestion service (a cloud service, not rebuilt here):
 * AppInsightsIngestion.exe [--port N] listens on http://127.0.0.1:N/ (default 5090). Each POST to
 * /v2/track carries the SDK's items as newline-delimited JSON, gzip'd when Content-Encoding says so;
 * one line is printed per item (time, item type, name, the user id tag, properties, measurements)
 * and the SDK's reply (itemsReceived/itemsAccepted) is sent back. Runs until the process is ended.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AppInsightsIngestionStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            var port = args.Length == 2 && args[0] == "--port" ? int.Parse(args[1]) : 5090;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("ingestion stand-in listening on http://127.0.0.1:{0}/v2/track", port);
            while (true)
            {
                var context = listener.GetContext();
                var request = context.Request;
                var reply = "";
                context.Response.StatusCode = 404;
                if (request.HttpMethod == "POST" && request.Url.AbsolutePath.TrimEnd('/').EndsWith("/v2/track"))
                {
                    Stream body = request.InputStream;
                    if ((request.Headers["Content-Encoding"] ?? "").Contains("gzip"))
                        body = new GZipStream(body, CompressionMode.Decompress);
                    var count = 0;
                    foreach (var line in new StreamReader(body, Encoding.UTF8).ReadToEnd().Split('\n'))
                    {
                        if (line.Trim() == "") continue;
                        Print(JsonConvert.DeserializeObject<JObject>(line, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }));
                        count++;
                    }
                    context.Response.StatusCode = 200;
                    reply = "{\"itemsReceived\":" + count + ",\"itemsAccepted\":" + count + ",\"errors\":[]}";
                }
                var bytes = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static void Print(JObject item)
        {
            var data = item["data"]?["baseData"];
            Console.WriteLine("{0} {1} {2} user={3} properties={4} measurements={5}",
                item.Value<string>("time"), item["data"]?.Value<string>("baseType"),
                data?.Value<string>("name") ?? data?.Value<string>("message"), item["tags"]?.Value<string>("ai.user.id"),
                data?["properties"]?.ToString(Formatting.None) ?? "{}", data?["measurements"]?.ToString(Formatting.None) ?? "{}");
            Console.Out.Flush();
        }
    }
}

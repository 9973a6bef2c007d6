/*
 * Stand-in for the True Hole conversion service (a cloud service not to be had here). It answers
 * POST <prefix>convert with a JSON body {"settings": ..., "part": ...}. A request whose
 * Ocp-Apim-Subscription-Key header is not the key it was given gets 401. The answer is the part with
 * the settings applied: a "(name=value)" comment line for each setting line it received, in order,
 * then the part as it was sent.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace TrueHoleServiceStub
{
    public class TrueHoleService
    {
        readonly string _key;
        HttpListener _listener;

        public TrueHoleService(string key)
        {
            _key = key;
        }

        public int Port { get; private set; }
        public string BaseUri => "http://127.0.0.1:" + Port + "/";

        /// <summary>Listens on 127.0.0.1:port; port 0 takes a free one.</summary>
        public void Start(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            _listener = new HttpListener();
            _listener.Prefixes.Add(BaseUri);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        public static string Convert(string settings, string part)
        {
            var lines = settings.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Contains("="));
            return string.Concat(lines.Select(l => "(" + l + ")\n")) + part;
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); } catch (Exception) { return; }
                var status = 200;
                var answer = "";
                try
                {
                    if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != "/convert") status = 404;
                    else if (context.Request.Headers["Ocp-Apim-Subscription-Key"] != _key) { status = 401; answer = "wrong subscription key"; }
                    else
                    {
                        var body = JObject.Parse(new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd());
                        answer = Convert((string)body["settings"], (string)body["part"]);
                    }
                }
                catch (Exception e) { status = 400; answer = e.Message; }
                var bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }
    }
}

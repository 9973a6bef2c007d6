/*
 * Stand-in for the native controller host program (not rebuilt here). It answers the suite's
 * JSON-RPC lines on a loopback port and prints each call it receives. AssignedInputs and
 * AssignedOutputs are answered from the IO assignment it is given; a Sync is answered with the
 * values it holds for that model (keyed "Type" or "Type[Index|Function]"). An input sync carrying
 * Write=true is taken as a forced input: its State is held and Write=false is answered.
 * ToggleManualMode flips the held SystemInformation.ManualMode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ControllerStub
{
    public class Controller
    {
        readonly Dictionary<string, JObject> _held = new Dictionary<string, JObject>();
        readonly List<JObject> _received = new List<JObject>();
        TcpListener _listener;

        public string AssignedInputs { get; set; } = "";
        public string AssignedOutputs { get; set; } = "";
        public TextWriter Log { get; set; } = Console.Out;
        public int Port { get; private set; }

        public void Start(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
        }

        /// <summary>Sets a value held for a model key, e.g. Hold("Station[2]", "Enabled", true).</summary>
        public void Hold(string key, string name, object value)
        {
            lock (_held) Values(key)[name] = JToken.FromObject(value);
        }

        public JToken Held(string key, string name)
        {
            lock (_held) return Values(key)[name];
        }

        /// <summary>The calls received so far, each {"method":..., "params":...}.</summary>
        public List<JObject> Received
        {
            get { lock (_received) return new List<JObject>(_received); }
        }

        void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(TcpClient client)
        {
            Log.WriteLine("client connected");
            try
            {
                using (client)
                {
                    var stream = client.GetStream();
                    var reader = new StreamReader(stream, new UTF8Encoding(false));
                    var writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        var call = JObject.Parse(line);
                        var method = (string)call["method"];
                        var parameters = call["params"] as JObject ?? new JObject();
                        lock (_received) _received.Add(new JObject { ["method"] = method, ["params"] = parameters });
                        Log.WriteLine("received {0} {1}", method, parameters.ToString(Formatting.None));
                        var reply = new JObject { ["jsonrpc"] = "2.0", ["result"] = Answer(method, parameters), ["id"] = call["id"] };
                        writer.WriteLine(reply.ToString(Formatting.None));
                    }
                }
            }
            catch (IOException) { }
            Log.WriteLine("client disconnected");
        }

        JObject Answer(string method, JObject parameters)
        {
            lock (_held)
            {
                switch (method)
                {
                    case "AssignedInputs":
                        return new JObject { ["AssignedInputs"] = AssignedInputs };
                    case "AssignedOutputs":
                        return new JObject { ["AssignedOutputs"] = AssignedOutputs };
                    case "ToggleManualMode":
                        var info = Values("SystemInformation");
                        info["ManualMode"] = !(info.Value<bool?>("ManualMode") ?? false);
                        return new JObject();
                    case "Sync":
                        var state = parameters["state"] as JObject ?? new JObject();
                        var id = state["Index"] ?? state["Function"];
                        var values = Values((string)parameters["model"] + (id == null ? "" : "[" + id + "]"));
                        if (state.Value<bool?>("Write") == true)
                        {
                            values["State"] = state["State"];
                            values["Write"] = false;
                        }
                        return (JObject)values.DeepClone();
                    default:
                        return new JObject();
                }
            }
        }

        JObject Values(string key)
        {
            JObject values;
            if (!_held.TryGetValue(key, out values))
                _held[key] = values = new JObject();
            return values;
        }
    }
}

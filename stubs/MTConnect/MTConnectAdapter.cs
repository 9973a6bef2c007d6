/*
 * Stand-in for the MTConnect adapter library (not served here): an SHDR adapter. It listens on its
 * TCP port; every agent that connects gets the device commands, the current value of every data
 * item and the assets, then each change as "timestamp|name|value" lines (conditions with level,
 * native code, severity, qualifier and text), new assets as "timestamp|@ASSET@|id|type|xml" and
 * commands as "* name: value". An agent's "* PING" is answered with "* PONG <heartbeat ms>".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using MTConnect.Assets;
using MTConnect.DataElements;
using MTConnect.Devices;

namespace MTConnect.Adapter
{
    public interface IAdapter
    {
        bool Running { get; }
        void AddDataItem(DataItem item);
        void AddAsset(IAsset asset);
        void Start();
        void Stop();
        void SendChanged();
        void SendCommand(DeviceCommand command, string value);
    }

    public class MTConnectAdapter : IAdapter
    {
        private const int Heartbeat = 10000;
        private static readonly Dictionary<DeviceCommand, string> CommandNames = new Dictionary<DeviceCommand, string>
        {
            { DeviceCommand.SerialNumber, "serialNumber" },
            { DeviceCommand.UUID, "uuid" }
        };
        private readonly object _lock = new object();
        private readonly int _port;
        private readonly bool _verbose;
        private readonly List<DataItem> _items = new List<DataItem>();
        private readonly Dictionary<string, string> _assets = new Dictionary<string, string>();
        private readonly Dictionary<DeviceCommand, string> _commands = new Dictionary<DeviceCommand, string>();
        private readonly List<TcpClient> _agents = new List<TcpClient>();
        private TcpListener _listener;

        public bool Running { get; private set; }

        public MTConnectAdapter(int port, bool verbose)
        {
            _port = port;
            _verbose = verbose;
        }

        public void AddDataItem(DataItem item)
        {
            lock (_lock)
            {
                _items.Add(item);
            }
        }

        public void AddAsset(IAsset asset)
        {
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment }))
            {
                asset.ToXml(writer);
            }
            lock (_lock)
            {
                string line = $"@ASSET@|{asset.AssetId}|{asset.AssetType}|{xml}";
                _assets[asset.AssetId] = line;
                Send(_agents, new[] { Timestamp() + "|" + line });
            }
        }

        public void SendCommand(DeviceCommand command, string value)
        {
            lock (_lock)
            {
                _commands[command] = value;
                Send(_agents, new[] { $"* {CommandNames[command]}: {value}" });
            }
        }

        public void SendChanged()
        {
            lock (_lock)
            {
                string timestamp = Timestamp();
                List<string> lines = _items.SelectMany(item => item.ItemList(false)).Select(item => timestamp + "|" + item).ToList();
                _items.ForEach(item => item.Sent());
                Send(_agents, lines);
            }
        }

        public void Start()
        {
            lock (_lock)
            {
                if (Running)
                {
                    return;
                }
                _listener = new TcpListener(IPAddress.Any, _port);
                _listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                _listener.Start();
                Running = true;
                Log($"MTConnect adapter listening on port {_port}");
                TcpListener listener = _listener;
                new Thread(() => Accept(listener)) { IsBackground = true }.Start();
            }
        }

        public void Stop()
        {
            lock (_lock)
            {
                if (!Running)
                {
                    return;
                }
                Running = false;
                _listener.Stop();
                _agents.ForEach(agent => agent.Close());
                _agents.Clear();
                Log("MTConnect adapter stopped");
            }
        }

        private void Accept(TcpListener listener)
        {
            while (true)
            {
                TcpClient agent;
                try
                {
                    agent = listener.AcceptTcpClient();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }
                lock (_lock)
                {
                    Log($"Agent connected from {agent.Client.RemoteEndPoint}");
                    _agents.Add(agent);
                    string timestamp = Timestamp();
                    Send(new[] { agent }, _commands.Select(c => $"* {CommandNames[c.Key]}: {c.Value}")
                        .Concat(_items.SelectMany(item => item.ItemList(true)).Select(item => timestamp + "|" + item))
                        .Concat(_assets.Values.Select(asset => timestamp + "|" + asset)).ToList());
                }
                new Thread(() => Read(agent)) { IsBackground = true }.Start();
            }
        }

        private void Read(TcpClient agent)
        {
            try
            {
                StreamReader reader = new StreamReader(agent.GetStream(), Encoding.UTF8);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.StartsWith("* PING"))
                    {
                        lock (_lock)
                        {
                            Send(new[] { agent }, new[] { $"* PONG {Heartbeat}" });
                        }
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
            }
            lock (_lock)
            {
                if (_agents.Remove(agent))
                {
                    Log("Agent disconnected");
                }
            }
            agent.Close();
        }

        private void Send(IEnumerable<TcpClient> agents, IList<string> lines)
        {
            if (lines.Count == 0)
            {
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(string.Join("\n", lines) + "\n");
            foreach (TcpClient agent in agents)
            {
                try
                {
                    agent.GetStream().Write(bytes, 0, bytes.Length);
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                }
            }
            foreach (string line in lines)
            {
                Log("> " + line);
            }
        }

        private void Log(string message)
        {
            if (_verbose)
            {
                Console.WriteLine(message);
            }
        }

        private static string Timestamp()
        {
            return DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
        }
    }
}

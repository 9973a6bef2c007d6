/*
 * One TCP connection to the controller at the host and port in Settings. Messages are JSON-RPC
 * lines; after each successful connect the onConnect action runs.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace InternalComms
{
    public class TcpNetworkClient
    {
        readonly Action _onConnect;
        readonly object _sendLock = new object();
        TcpClient _client;
        StreamReader _reader;
        StreamWriter _writer;

        public JsonRpcSerializer Serializer { get; private set; }

        public bool Connected { get { return _writer != null; } }

        public TcpNetworkClient(JsonRpcSerializer serializer, Action onConnect)
        {
            Serializer = serializer;
            _onConnect = onConnect;
        }

        public void Connect()
        {
            _client = new TcpClient();
            _client.Connect(Settings.ControllerHost, Settings.ControllerPort);
            var stream = _client.GetStream();
            _reader = new StreamReader(stream, new UTF8Encoding(false));
            _writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
            if (_onConnect != null)
                _onConnect();
        }

        public void Send(string line)
        {
            lock (_sendLock)
            {
                if (_writer == null)
                    throw new IOException("Not connected to the controller");
                _writer.WriteLine(line);
            }
        }

        /// <summary>
        /// The next line from the controller, or null once the connection is closed.
        /// </summary>
        public string Receive()
        {
            return _reader == null ? null : _reader.ReadLine();
        }

        public void Close()
        {
            lock (_sendLock)
            {
                _writer = null;
            }
            _reader = null;
            if (_client != null)
                _client.Close();
        }
    }
}

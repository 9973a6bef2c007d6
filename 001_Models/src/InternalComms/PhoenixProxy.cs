/*
 * Runs the controller connection on its own thread: Entry connects, reads reply lines and hands
 * each to the handler registered for its id; when the connection drops it connects again a second
 * later, until Stop. Call sends a JSON-RPC call and registers the handler for its reply.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace InternalComms
{
    public class PhoenixProxy
    {
        readonly TcpNetworkClient _client;
        readonly ConcurrentDictionary<long, Action<Response>> _pending = new ConcurrentDictionary<long, Action<Response>>();
        long _nextId;
        volatile bool _stopped;

        public PhoenixProxy(TcpNetworkClient client)
        {
            _client = client;
        }

        public void Entry()
        {
            while (!_stopped)
            {
                try
                {
                    _client.Connect();
                    string line;
                    while (!_stopped && (line = _client.Receive()) != null)
                        Dispatch(line);
                }
                catch (Exception e)
                {
                    if (!_stopped) Trace.WriteLine("PhoenixProxy: " + e.Message);
                }
                finally
                {
                    _client.Close();
                    _pending.Clear();
                }
                if (!_stopped) Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Waits up to 5 s for the connection, then sends; onReply may be null.
        /// </summary>
        public void Call(string method, object parameters, Action<Response> onReply)
        {
            for (var waited = 0; !_client.Connected && waited < 5000; waited += 50)
                Thread.Sleep(50);
            var id = Interlocked.Increment(ref _nextId);
            if (onReply != null) _pending[id] = onReply;
            try
            {
                _client.Send(_client.Serializer.Serialize(id, method, parameters));
            }
            catch (IOException)
            {
                _pending.TryRemove(id, out onReply);
                throw;
            }
        }

        public void Stop()
        {
            _stopped = true;
            _client.Close();
        }

        void Dispatch(string line)
        {
            var response = _client.Serializer.Deserialize(line);
            Action<Response> handler;
            if (response.error != null)
                Trace.WriteLine("PhoenixProxy: controller error: " + response.error);
            if (!_pending.TryRemove(response.id, out handler) || response.result == null)
                return;
            try
            {
                handler(response);
            }
            catch (Exception e)
            {
                Trace.WriteLine("PhoenixProxy: reply handler failed: " + e.Message);
            }
        }
    }
}

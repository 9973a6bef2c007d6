// Stand-in for MQTTnet.Extensions.ManagedClient (not served for net48), written from the MQTT 3.1.1
// specification: keeps one connection to the broker over TCP, connects again after a delay when it is lost,
// queues messages until the broker has them (QoS 1 and 2 handshakes), subscribes again on each connection
// and hands received PUBLISH packets to a handler.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet.Client.Options;
using MQTTnet.Protocol;

namespace MQTTnet.Extensions.ManagedClient
{
    public class ManagedMqttClientOptions
    {
        public MqttClientOptions ClientOptions { get; set; } = new MqttClientOptions();
        public TimeSpan AutoReconnectDelay { get; set; } = TimeSpan.FromSeconds(5);
    }

    public class ManagedMqttClientOptionsBuilder
    {
        private readonly ManagedMqttClientOptions _options = new ManagedMqttClientOptions();

        public ManagedMqttClientOptionsBuilder WithAutoReconnectDelay(TimeSpan delay)
        {
            _options.AutoReconnectDelay = delay;
            return this;
        }

        public ManagedMqttClientOptionsBuilder WithClientOptions(MqttClientOptions options)
        {
            _options.ClientOptions = options;
            return this;
        }

        public ManagedMqttClientOptions Build()
        {
            return _options;
        }
    }

    public static class MqttFactoryExtensions
    {
        public static ManagedMqttClient CreateManagedMqttClient(this MqttFactory factory)
        {
            return new ManagedMqttClient();
        }
    }

    public class ManagedMqttClient
    {
        private const byte Connect = 0x10, ConnAck = 2, Publish = 3, PubAck = 4, PubRec = 5, PubRel = 6, PubComp = 7,
            Subscribe = 0x82, PingReq = 0xC0, Disconnect = 0xE0;
        private static readonly TimeSpan AckTimeout = TimeSpan.FromSeconds(10);

        private readonly BlockingCollection<object> _work = new BlockingCollection<object>();
        private readonly List<string> _subscriptions = new List<string>();
        private readonly object _writeLock = new object();
        private readonly AutoResetEvent _acknowledged = new AutoResetEvent(false);
        private readonly ManualResetEvent _lost = new ManualResetEvent(false);
        private ManagedMqttClientOptions _options;
        private Action<MqttApplicationMessageReceivedEventArgs> _handler;
        private TcpClient _tcp;
        private Stream _stream;
        private MqttApplicationMessage _inFlight;
        private volatile int _awaitedId;
        private int _packetId;
        private volatile bool _stopping;

        public bool IsConnected { get; private set; }

        /// <summary>
        /// A second call here starts a second connection thread; MQTTnet's managed client throws
        /// InvalidOperationException when it is already started.
        /// </summary>
        public Task StartAsync(ManagedMqttClientOptions options)
        {
            _options = options;
            new Thread(Run) { IsBackground = true, Name = "MQTT " + options.ClientOptions.ClientId }.Start();
            return Task.FromResult(0);
        }

        public Task StopAsync()
        {
            _stopping = true;
            try
            {
                if (IsConnected)
                    Send(Disconnect);
            }
            catch (Exception)
            {
            }
            _tcp?.Close();
            return Task.FromResult(0);
        }

        public Task PublishAsync(MqttApplicationMessage applicationMessage)
        {
            // A null message is queued here without a check, where MQTTnet throws
            // ArgumentNullException.
            _work.Add(applicationMessage);
            return Task.FromResult(0);
        }

        public Task SubscribeAsync(string topic)
        {
            lock (_subscriptions)
            {
                // A topic given twice is kept twice here and subscribed twice on each connection;
                // MQTTnet's managed client keeps one entry per topic.
                _subscriptions.Add(topic);
                if (IsConnected)
                    _work.Add(topic);
            }
            return Task.FromResult(0);
        }

        public ManagedMqttClient UseApplicationMessageReceivedHandler(Action<MqttApplicationMessageReceivedEventArgs> handler)
        {
            _handler = handler;
            return this;
        }

        private void Run()
        {
            while (!_stopping)
            {
                try
                {
                    Open();
                    Work();
                }
                catch (Exception)
                {
                }
                finally
                {
                    IsConnected = false;
                    _tcp?.Close();
                }
                if (!_stopping)
                    Thread.Sleep(_options.AutoReconnectDelay);
            }
        }

        private void Open()
        {
            var options = _options.ClientOptions;
            _lost.Reset();
            _acknowledged.Reset();
            _tcp = new TcpClient();
            _tcp.Connect(options.Server, options.Port);
            _stream = _tcp.GetStream();

            // CONNECT: protocol name, level 4 (3.1.1), flags (clean session), keep alive; payload: client id
            var keepAlive = (int)options.KeepAlivePeriod.TotalSeconds;
            Send(Connect, Str("MQTT"), new byte[] { 4, 0x02, (byte)(keepAlive >> 8), (byte)keepAlive }, Str(options.ClientId));
            int type;
            var body = Read(out type);
            if (type >> 4 != ConnAck || body.Length != 2 || body[1] != 0)
                throw new IOException("Broker refused the connection (CONNACK " + (body.Length > 1 ? body[1] : -1) + ").");

            lock (_subscriptions)
            {
                foreach (var topic in _subscriptions)
                    SendSubscribe(topic);
                IsConnected = true;
            }
            new Thread(Receive) { IsBackground = true }.Start(_stream);
        }

        private void Work()
        {
            var idle = TimeSpan.FromSeconds(Math.Max(1, _options.ClientOptions.KeepAlivePeriod.TotalSeconds / 2));
            while (!_stopping && !_lost.WaitOne(0))
            {
                if (_inFlight == null)
                {
                    object item;
                    if (!_work.TryTake(out item, idle))
                    {
                        Send(PingReq);
                        continue;
                    }
                    if (item is string topic)
                    {
                        SendSubscribe(topic);
                        continue;
                    }
                    _inFlight = (MqttApplicationMessage)item;
                }
                var message = _inFlight;
                var qos = (int)message.QualityOfServiceLevel;
                var id = qos > 0 ? NextId() : 0;
                _awaitedId = id;
                Send((byte)(Publish << 4 | qos << 1 | (message.Retain ? 1 : 0)),
                    Str(message.Topic), qos > 0 ? Id(id) : new byte[0], message.Payload);
                // QoS 1 ends with PUBACK, QoS 2 with PUBCOMP; on loss or timeout the message goes again
                if (qos == 0 || WaitHandle.WaitAny(new WaitHandle[] { _acknowledged, _lost }, AckTimeout) == 0)
                    _inFlight = null;
                else
                    throw new IOException("No acknowledgement for packet " + id + ".");
            }
        }

        private void Receive(object state)
        {
            var stream = (Stream)state;
            try
            {
                while (true)
                {
                    int header;
                    var body = Read(out header, stream);
                    switch (header >> 4)
                    {
                        case Publish:
                            OnPublish(header, body);
                            break;
                        case PubAck:
                        case PubComp:
                            if ((body[0] << 8 | body[1]) == _awaitedId)
                                _acknowledged.Set();
                            break;
                        case PubRec:
                            Send(PubRel << 4 | 0x02, Id(body[0] << 8 | body[1]));
                            break;
                        case PubRel:
                            Send(PubComp << 4, Id(body[0] << 8 | body[1]));
                            break;
                    }
                }
            }
            catch (Exception)
            {
                _lost.Set();
            }
        }

        private void OnPublish(int header, byte[] body)
        {
            var qos = (header >> 1) & 3;
            var topicLength = body[0] << 8 | body[1];
            var topic = Encoding.UTF8.GetString(body, 2, topicLength);
            var offset = 2 + topicLength;
            if (qos > 0)
            {
                var id = body[offset] << 8 | body[offset + 1];
                offset += 2;
                Send(qos == 1 ? (byte)(PubAck << 4) : (byte)(PubRec << 4), Id(id));
            }
            var payload = new byte[body.Length - offset];
            Buffer.BlockCopy(body, offset, payload, 0, payload.Length);
            var message = new MqttApplicationMessage
            {
                Topic = topic,
                Payload = payload,
                QualityOfServiceLevel = (MqttQualityOfServiceLevel)qos,
                Retain = (header & 1) == 1
            };
            try
            {
                _handler?.Invoke(new MqttApplicationMessageReceivedEventArgs(message));
            }
            catch (Exception)
            {
            }
        }

        private void SendSubscribe(string topic)
        {
            // requested QoS 1: the broker sends at most that
            Send(Subscribe, Id(NextId()), Str(topic), new byte[] { 1 });
        }

        private int NextId()
        {
            return Interlocked.Increment(ref _packetId) % 65535 + 1;
        }

        private void Send(int header, params byte[][] parts)
        {
            var packet = new MemoryStream();
            packet.WriteByte((byte)header);
            var length = 0;
            foreach (var part in parts)
                length += part.Length;
            do
            {
                var digit = length % 128;
                length /= 128;
                packet.WriteByte((byte)(length > 0 ? digit | 0x80 : digit));
            } while (length > 0);
            foreach (var part in parts)
                packet.Write(part, 0, part.Length);
            lock (_writeLock)
                _stream.Write(packet.GetBuffer(), 0, (int)packet.Length);
        }

        private byte[] Read(out int header, Stream stream = null)
        {
            stream = stream ?? _stream;
            header = ReadExactly(stream, 1)[0];
            int length = 0, multiplier = 1, digit;
            do
            {
                digit = ReadExactly(stream, 1)[0];
                length += (digit & 0x7F) * multiplier;
                multiplier *= 128;
            } while ((digit & 0x80) != 0 && multiplier <= 128 * 128 * 128);
            return ReadExactly(stream, length);
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (var read = 0; read < count;)
            {
                var n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    throw new EndOfStreamException();
                read += n;
            }
            return buffer;
        }

        private static byte[] Str(string value)
        {
            var bytes = Encoding.UTF8.GetBytes(value);
            var result = new byte[bytes.Length + 2];
            result[0] = (byte)(bytes.Length >> 8);
            result[1] = (byte)bytes.Length;
            Buffer.BlockCopy(bytes, 0, result, 2, bytes.Length);
            return result;
        }

        private static byte[] Id(int id)
        {
            return new[] { (byte)(id >> 8), (byte)id };
        }
    }
}

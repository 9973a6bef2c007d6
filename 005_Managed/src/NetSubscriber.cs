/*
 * Receives EtherCAT diagnostic datagrams over UDP on a background thread, picks a handler from a
 * leading opcode, and raises a .NET event for each message kind. Master statistics, slave
 * diagnostics and slave info are also republished as retained JSON messages over MQTT and cached
 * under one lock. The internal getters replay the cached master and diagnostics values to a
 * callback. Instances are built fluently with Create, the With methods and then StartListener.
 * WithMqttClient must be called before any of those three kinds arrive, and the address and port
 * should be set before StartListener because the thread reads them when it binds.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Managed.Cs;
using MQTTnet;
using MQTTnet.Client.Options;
using MqttClient = Managed.IoT.MqttClient.MqttClient;
using MQTTnet.Extensions.ManagedClient;
using Newtonsoft.Json;
using Timer = System.Timers.Timer;
using System.Linq;
using Managed.IoT.Serializers;

namespace Managed
{
    public class NetSubscriber
    {
        private Thread _thread;
        private string _address = "0.0.0.0";
        private int _port = 6066;
        private MqttClient _mqttClient;
        private EcatMasterStatistics _ecatMasterStatistics;
        /// <summary>
        /// Keyed by SlaveNumber, so a newer message for the same slave replaces the older one and
        /// each slave keeps only its latest entry.
        /// </summary>
        private Dictionary<uint, EcatSlaveDiagnostics> _ecatSlaveDiagnostics = new Dictionary<uint, EcatSlaveDiagnostics>();
        private Dictionary<uint, EcatSlaveInfo> _ecatSlaveInfo = new Dictionary<uint, EcatSlaveInfo>();

        /// <summary>
        /// Guards all three caches: writes happen on the listener thread, while the Get methods can
        /// be called from other threads.
        /// </summary>
        private readonly object _cacheLock = new object();

        public static NetSubscriber Create()
        {
            return new NetSubscriber();
        }

        private NetSubscriber()
        {
        }

        public NetSubscriber WithAddress(string address)
        {
            _address = address;
            return this;
        }

        public NetSubscriber WithPort(int port)
        {
            _port = port;
            return this;
        }

        public NetSubscriber WithMqttClient(MqttClient mqttClient)
        {
            _mqttClient = mqttClient;
            return this;
        }

        public NetSubscriber StartListener()
        {
            // A background thread, so the process can exit while this thread is blocked in
            // Receive.
            _thread = new Thread(UDPListener) { IsBackground = true };
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
            return this;
        }
        public event EventHandler MissedUpdateWarningEvent;
        public event EventHandler EcatMasterStatisticsEvent;
        public event EventHandler EcatSlaveDiagnosticsEvent;
        public event EventHandler EcatSlaveInfoEvent;

        /// <summary>
        /// Runs forever in two nested loops: the outer one creates and binds a socket, and the
        /// inner one receives and dispatches datagrams. A bind failure waits 10 seconds and
        /// retries. Any exception while receiving or handling closes the socket, waits 10 seconds
        /// in the finally block, and binds a new socket.
        /// </summary>
        private void UDPListener()
        {
            while (true)
            {
                UdpClient listener;
                try
                {
                    listener = new UdpClient();
                    // Lets this socket share the port with other sockets, so an existing binding
                    // on the port does not block the bind.
                    listener.ExclusiveAddressUse = false;
                    listener.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    IPAddress bindAddress;
                    // A value that is not an IP literal falls back to all interfaces; for example
                    // "localhost" fails TryParse and binds 0.0.0.0.
                    if (!IPAddress.TryParse(_address, out bindAddress))
                    {
                        bindAddress = IPAddress.Any;
                    }
                    IPEndPoint ep = new IPEndPoint(bindAddress, _port);
                    listener.Client.Bind(ep);
                }
                catch (SocketException)
                {
                    // Pauses before retrying, so a port that cannot be bound is not polled in a
                    // tight loop.
                    Thread.Sleep(10000);
                    continue;
                }

                try
                {
                    while (true)
                    {
                        IPEndPoint groupEp = new IPEndPoint(IPAddress.Any, 0);
                        var data = listener.Receive(ref groupEp);
                        // Datagrams shorter than the four-byte opcode are dropped without leaving
                        // the loop.
                        if (data == null || data.Length < sizeof(int))
                        {
                            continue;
                        }
                        // The first four bytes are read as an int in the machine's byte order,
                        // which is little-endian on x86/x64; for example bytes 02 00 00 00 give 2.
                        // The remaining bytes form the payload passed to the handler.
                        var opCode = (OpCode) BitConverter.ToInt32(data, 0);
                        var dataBytes = data.Skip(4).ToArray();

                        // Opcodes with no matching case are ignored.
                        switch (opCode)
                        {
                            case OpCode.MissedUpdateWarning:
                                OnMissedUpdateWarning(dataBytes);
                                break;
                            case OpCode.EcatMasterStatistics:
                                OnEcatMasterStatistics(dataBytes);
                                break;
                            case OpCode.EcatSlaveDiagnostics:
                                OnEcatSlaveDiagnostics(dataBytes);
                                break;
                            case OpCode.EcatSlaveInfo:
                                OnEcatSlaveInformation(dataBytes);
                                break;
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine($"EtherCAT listener on port {_port} failed: {e.Message}");
                    // The finally block still runs before the loop restarts, so the socket is
                    // closed and the 10-second pause applies here too.
                    continue;
                }
                finally
                {
                    listener.Close();
                    Thread.Sleep(10000);
                }
            }
        }

        private void OnMissedUpdateWarning(byte[] data)
        {
            // A payload whose length differs from the struct's marshalled size is discarded
            // silently; for example a packet one byte short raises no event.
            var requiredBytes = Marshal.SizeOf(typeof(MissedUpdateData));
            if (data.Length != requiredBytes)
            {
                return; 
            }

            var missedUpdateMsg = (MissedUpdateData)RawSerial.Deserialize(data, typeof(MissedUpdateData));

            // Raised on the listener thread and run synchronously; an exception from a handler
            // reaches the outer catch and resets the socket.
            MissedUpdateWarningEvent?.Invoke(this, new MissedUpdataWarningEventArgs(missedUpdateMsg));
        }

        /// <summary>
        /// Same length check, then event, cache and publish in that order, so subscribers see a
        /// message before the cache holds it.
        /// </summary>
        private void OnEcatMasterStatistics(byte[] data)
        {
            var requiredBytes = Marshal.SizeOf(typeof(EcatMasterStatistics));
            if (data.Length != requiredBytes)
            {
                return; 
            }

            var masterStatistics = (EcatMasterStatistics)RawSerial.Deserialize(data, typeof(EcatMasterStatistics));

            EcatMasterStatisticsEvent?.Invoke(this, new EcatMasterStatisticsEventArgs(masterStatistics));
            
            lock (_cacheLock)
            {
                _ecatMasterStatistics = masterStatistics;
            }
            // The topic uses the runtime type name with a fixed master number 1, giving
            // ec/EcatMasterStatistics/data/rtos/master/1/, which has a trailing slash that the
            // slave topics lack.
            var topic = $"ec/{masterStatistics.GetType().Name}/data/rtos/master/1/"; 
            var serializedData = JsonConvert.SerializeObject(masterStatistics, Formatting.Indented);
            PublishMqtt(topic, serializedData);
        }

        private void OnEcatSlaveDiagnostics(byte[] data)
        {
            var requiredBytes = Marshal.SizeOf(typeof(EcatSlaveDiagnostics));
            if (data.Length != requiredBytes)
            {
                return;
            }

            var slaveDiagnostics = (EcatSlaveDiagnostics)RawSerial.Deserialize(data, typeof(EcatSlaveDiagnostics));

            EcatSlaveDiagnosticsEvent?.Invoke(this, new EcatSlaveDiagnosticsEventArgs(slaveDiagnostics));
            
            lock (_cacheLock)
            {
                _ecatSlaveDiagnostics[slaveDiagnostics.SlaveNumber] = slaveDiagnostics;
            }
            // Diagnostics and info for one slave go to different topics because the type name
            // differs, e.g. ec/EcatSlaveDiagnostics/data/rtos/slave/3 versus
            // ec/EcatSlaveInfo/data/rtos/slave/3.
            var topic = $"ec/{slaveDiagnostics.GetType().Name}/data/rtos/slave/{slaveDiagnostics.SlaveNumber}";
            var serializedData = JsonConvert.SerializeObject(slaveDiagnostics, Formatting.Indented);
            PublishMqtt(topic, serializedData);
        }

        private void OnEcatSlaveInformation(byte[] data)
        {
            // No length check happens before decoding; any exception from
            // EcatSlaveInfo.Deserialize reaches the outer catch and resets the socket.
            var slaveInfo = EcatSlaveInfo.Deserialize(data);

            EcatSlaveInfoEvent?.Invoke(this, new EcatSlaveInfoEventArgs(slaveInfo));
            
            lock (_cacheLock)
            {
                _ecatSlaveInfo[slaveInfo.SlaveNumber] = slaveInfo;
            }
            var topic = $"ec/{slaveInfo.GetType().Name}/data/rtos/slave/{slaveInfo.SlaveNumber}";
            var serializedData = JsonConvert.SerializeObject(slaveInfo, Formatting.Indented);
            PublishMqtt(topic, serializedData);
        }

        /// <summary>
        /// Calls back only after a master statistics message has been cached; the callback runs
        /// while the lock is held, so cache updates on the listener thread wait until it returns.
        /// </summary>
        internal void GetCachedEcatMasterStatistics(Action<EcatMasterStatistics> callback)
        {
            lock (_cacheLock)
            {
                if (_ecatMasterStatistics != null)
                {
                    callback(_ecatMasterStatistics);
                }
            }
        }

        /// <summary>
        /// Replays each slave's latest diagnostics in ascending slave-number order; for example
        /// keys 5, 1, 3 are delivered as 1, 3, 5. Nothing is called when the cache is empty, and
        /// the callback also runs under the lock.
        /// </summary>
        internal void GetCachedEcatSlaveDiagnostics(Action<EcatSlaveDiagnostics> callback)
        {
            lock (_cacheLock)
            {
                var orderedItems = _ecatSlaveDiagnostics.OrderBy(kvp => kvp.Key);
                foreach (var item in orderedItems)
                {
                    callback(item.Value);
                }
            }
        }
        
        
        /// <summary>
        /// Uses QoS 2 (exactly once) and the retain flag, so the broker keeps the last payload on
        /// each topic for later subscribers. ASCII encoding turns any non-ASCII character into '?'.
        /// The publish task is not awaited, so the listener moves on without waiting for delivery.
        /// </summary>
        private void PublishMqtt(string topic, string payload)
        {
            var message = new MqttApplicationMessageBuilder()
                .WithTopic(topic)
                .WithPayload(
                    Encoding.ASCII.GetBytes(payload)
                )
                .WithExactlyOnceQoS()
                .WithRetainFlag(true)
                .Build();
            _mqttClient.PublishAsync(message);
        }
        
        /// <summary>
        /// These argument wrappers carry the decoded message unchanged to subscribers of the
        /// matching event.
        /// </summary>
        public class MissedUpdataWarningEventArgs : EventArgs
        {
            public MissedUpdateData missedUpdateData { get; }
            
            public MissedUpdataWarningEventArgs(MissedUpdateData missedUpdateData)
            {
                this.missedUpdateData = missedUpdateData;
            }
            
        }
        public class EcatMasterStatisticsEventArgs : EventArgs
        {
            public EcatMasterStatistics ecatMasterStatistics { get; }
            
            public EcatMasterStatisticsEventArgs(EcatMasterStatistics ecatMasterStatistics)
            {
                this.ecatMasterStatistics = ecatMasterStatistics;
            }
        }
        public class EcatSlaveDiagnosticsEventArgs : EventArgs
        {
            public EcatSlaveDiagnostics ecatSlaveDiagnostics{ get; }
            
            public EcatSlaveDiagnosticsEventArgs(EcatSlaveDiagnostics ecatSlaveDiagnostics)
            {
                this.ecatSlaveDiagnostics = ecatSlaveDiagnostics;
            }
        } 
        public class EcatSlaveInfoEventArgs : EventArgs
        {
            public EcatSlaveInfo ecatSlaveInfo { get; }
            
            public EcatSlaveInfoEventArgs(EcatSlaveInfo ecatSlaveInfo)
            {
                this.ecatSlaveInfo = ecatSlaveInfo;
            }
        }
    }
}

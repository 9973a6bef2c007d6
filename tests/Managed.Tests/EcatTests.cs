using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Managed;
using Managed.Cs;
using Managed.IoT;
using Managed.IoT.Publishers.Events.CncInformation;
using MQTTnet;
using Newtonsoft.Json.Linq;
using Xunit;
using MqttClient = Managed.IoT.MqttClient.MqttClient;

namespace Managed.Tests
{
    // EtherCAT diagnostics: datagrams to NetSubscriber on a loopback port, a mosquitto of its own on a free port.
    public class EcatTests : IDisposable
    {
        private readonly int _brokerPort;
        private readonly Process _broker;

        public EcatTests()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _brokerPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _broker = Process.Start(new ProcessStartInfo("mosquitto", "-p " + _brokerPort)
                { UseShellExecute = false, RedirectStandardError = true });
            _broker.BeginErrorReadLine();
            for (var i = 0; i < 50; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", _brokerPort).Close();
                    return;
                }
                catch (SocketException)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            _broker.Kill();
        }

        private static byte[] Datagram(OpCode opCode, params uint[] values)
        {
            return new[] { (uint)opCode }.Concat(values).SelectMany(BitConverter.GetBytes).ToArray();
        }

        private NetSubscriber StartSubscriber(out int udpPort)
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                udpPort = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            return NetSubscriber.Create().WithAddress("127.0.0.1").WithPort(udpPort)
                .WithMqttClient(new MqttClient("127.0.0.1", _brokerPort)).StartListener();
        }

        private BlockingCollection<MqttApplicationMessage> SubscribeEc()
        {
            var received = new BlockingCollection<MqttApplicationMessage>();
            var client = new MqttClient("127.0.0.1", _brokerPort);
            client.ApplicationMessageReceived += (o, e) => received.Add(e.ApplicationMessage);
            client.SubscribeAsync("ec/#");
            return received;
        }

        private static Dictionary<string, MqttApplicationMessage> Latest(BlockingCollection<MqttApplicationMessage> received, int topics)
        {
            var byTopic = new Dictionary<string, MqttApplicationMessage>();
            MqttApplicationMessage message;
            while (byTopic.Count < topics && received.TryTake(out message, 10000))
                byTopic[message.Topic] = message;
            return byTopic;
        }

        [Fact]
        public void DatagramsRaiseEventsAndArriveRetainedAtTheBroker()
        {
            int udpPort;
            var subscriber = StartSubscriber(out udpPort);
            // the listener never keeps the host's process alive once the host ends
            Assert.True(((System.Threading.Thread)typeof(NetSubscriber).GetField("_thread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(subscriber)).IsBackground);
            var events = new BlockingCollection<EventArgs>();
            subscriber.MissedUpdateWarningEvent += (o, e) => events.Add(e);
            subscriber.EcatMasterStatisticsEvent += (o, e) => events.Add(e);
            subscriber.EcatSlaveDiagnosticsEvent += (o, e) => events.Add(e);
            subscriber.EcatSlaveInfoEvent += (o, e) => events.Add(e);
            var observer = SubscribeEc();

            using (var udp = new UdpClient("127.0.0.1", udpPort))
            {
                EventArgs first;
                var statistics = Datagram(OpCode.EcatMasterStatistics, 100, 98, 2, 1);
                var tries = 0;
                do udp.Send(statistics, statistics.Length); // until the listener is bound
                while (!events.TryTake(out first, 200) && ++tries < 50);
                foreach (var datagram in new[]
                {
                    Datagram(OpCode.MissedUpdateWarning, 9, 9, 9), // 12 bytes, not 8: dropped
                    Datagram(OpCode.MissedUpdateWarning, 7, 5),
                    Datagram(OpCode.EcatSlaveDiagnostics, 3, 8, 0, 4, 1),
                    Datagram(OpCode.EcatSlaveInfo, 3, 2, 0x044C2C52, 0x00110000, 1234)
                        .Concat(Encoding.ASCII.GetBytes("EK1100\0")).ToArray()
                })
                    udp.Send(datagram, datagram.Length);

                Assert.Equal(98u, ((NetSubscriber.EcatMasterStatisticsEventArgs)first).ecatMasterStatistics.FramesReceived);
                var next = Enumerable.Range(0, 3).Select(i => { EventArgs e; events.TryTake(out e, 5000); return e; }).ToList();
                var missed = Assert.IsType<NetSubscriber.MissedUpdataWarningEventArgs>(next[0]).missedUpdateData;
                Assert.Equal(new uint[] { 7, 5 }, new[] { missed.MissedUpdates, missed.Threshold });
                Assert.Equal(4u, Assert.IsType<NetSubscriber.EcatSlaveDiagnosticsEventArgs>(next[1]).ecatSlaveDiagnostics.RxErrors);
                var info = Assert.IsType<NetSubscriber.EcatSlaveInfoEventArgs>(next[2]).ecatSlaveInfo;
                Assert.Equal("3 EK1100 1234", $"{info.SlaveNumber} {info.Name} {info.SerialNumber}");
            }

            var live = Latest(observer, 3);
            var retained = Latest(SubscribeEc(), 3);
            Func<string, JObject> json = topic => JObject.Parse(Encoding.ASCII.GetString(live[topic].Payload));
            Assert.Equal(2, (int)json("ec/EcatMasterStatistics/data/rtos/master/1/")["FramesLost"]);
            Assert.Equal(8, (int)json("ec/EcatSlaveDiagnostics/data/rtos/slave/3")["AlState"]);
            Assert.Equal("EK1100", (string)json("ec/EcatSlaveInfo/data/rtos/slave/3")["Name"]);
            Assert.Equal(live.Keys.OrderBy(t => t), retained.Keys.OrderBy(t => t));
            Assert.All(retained.Values, m => Assert.True(m.Retain));
        }

        [Fact]
        public void DataCacheConnectionTurnsAMissedUpdateIntoASystemError()
        {
            var cache = new DataCacheConnection("hasp", "model", "serial", "v1");
            var errors = new BlockingCollection<EventArgs>();
            cache.CuttingSystemInfo.SystemErrorInfo.OnSystemErrorEvent += (o, e) => errors.Add(e);
            int udpPort;
            cache.WithNetSubscriber(StartSubscriber(out udpPort));

            EventArgs error;
            using (var udp = new UdpClient("127.0.0.1", udpPort))
            {
                var missed = Datagram(OpCode.MissedUpdateWarning, 7, 5);
                var tries = 0;
                do udp.Send(missed, missed.Length); // until the listener is bound
                while (!errors.TryTake(out error, 200) && ++tries < 50);
            }
            var warning = Assert.IsType<MissedUpdateWarning>(Assert.IsType<SystemErrorEventArgs>(error).Error);
            Assert.Equal(CncErrorEnum.FieldBusNetworkFault, warning.ErrorId);
            Assert.Equal(CncSubErrorEnum.FieldbusTimingAlert, warning.SubErrorId);
            Assert.Equal(7u, warning.Data.MissedUpdates);
        }
    }
}

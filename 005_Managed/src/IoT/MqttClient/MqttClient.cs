using System;
using System.Threading.Tasks;
using MQTTnet;
using MQTTnet.Client.Options;
using MQTTnet.Extensions.ManagedClient;

namespace Managed.IoT.MqttClient
{
    /// <summary>
    /// The suite's connection to the MQTT broker: publishes messages and raises ApplicationMessageReceived
    /// for the topics subscribed. Reconnects by itself; messages wait until the broker has them.
    /// </summary>
    public class MqttClient
    {
        private readonly ManagedMqttClient _client;

        public event EventHandler<MqttApplicationMessageReceivedEventArgs> ApplicationMessageReceived;

        public MqttClient() : this(Properties.Settings.Default.MqttBrokerHost, Properties.Settings.Default.MqttBrokerPort)
        {
        }

        public MqttClient(string host, int port)
        {
            var options = new ManagedMqttClientOptionsBuilder()
                .WithAutoReconnectDelay(TimeSpan.FromSeconds(5))
                .WithClientOptions(new MqttClientOptionsBuilder().WithTcpServer(host, port).Build())
                .Build();
            _client = new MqttFactory().CreateManagedMqttClient();
            _client.UseApplicationMessageReceivedHandler(e => ApplicationMessageReceived?.Invoke(this, e));
            _client.StartAsync(options);
        }

        public Task PublishAsync(MqttApplicationMessage message)
        {
            return _client.PublishAsync(message);
        }

        public Task SubscribeAsync(string topic)
        {
            return _client.SubscribeAsync(topic);
        }
    }
}

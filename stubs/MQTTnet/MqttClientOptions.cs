// Stand-in for MQTTnet.Client.Options (MQTTnet 3 is not served for net48): where the broker is and who we are.
using System;

namespace MQTTnet.Client.Options
{
    public class MqttClientOptions
    {
        /// <summary>
        /// Server and Port sit directly on these options here; MQTTnet keeps them in
        /// ChannelOptions.
        /// </summary>
        public string Server { get; set; } = "127.0.0.1";
        public int Port { get; set; } = 1883;
        public string ClientId { get; set; } = Guid.NewGuid().ToString("N");
        public TimeSpan KeepAlivePeriod { get; set; } = TimeSpan.FromSeconds(15);
    }

    public class MqttClientOptionsBuilder
    {
        private readonly MqttClientOptions _options = new MqttClientOptions();

        public MqttClientOptionsBuilder WithTcpServer(string server, int? port = null)
        {
            _options.Server = server;
            _options.Port = port ?? 1883;
            return this;
        }

        public MqttClientOptionsBuilder WithClientId(string clientId)
        {
            _options.ClientId = clientId;
            return this;
        }

        public MqttClientOptions Build()
        {
            return _options;
        }
    }
}

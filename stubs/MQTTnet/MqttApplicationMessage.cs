// Stand-in for MQTTnet's application message, its builder, the received-message event data and the
// factory (MQTTnet 3 is not served for net48): only the members Managed calls.
using System;
using MQTTnet.Protocol;

namespace MQTTnet.Protocol
{
    public enum MqttQualityOfServiceLevel
    {
        AtMostOnce = 0,
        AtLeastOnce = 1,
        ExactlyOnce = 2
    }
}

namespace MQTTnet
{
    public class MqttApplicationMessage
    {
        public string Topic { get; set; }
        public byte[] Payload { get; set; }
        public MqttQualityOfServiceLevel QualityOfServiceLevel { get; set; }
        public bool Retain { get; set; }
    }

    public class MqttApplicationMessageBuilder
    {
        private readonly MqttApplicationMessage _message = new MqttApplicationMessage { Payload = new byte[0] };

        public MqttApplicationMessageBuilder WithTopic(string topic)
        {
            _message.Topic = topic;
            return this;
        }

        public MqttApplicationMessageBuilder WithPayload(byte[] payload)
        {
            _message.Payload = payload ?? new byte[0];
            return this;
        }

        public MqttApplicationMessageBuilder WithExactlyOnceQoS()
        {
            _message.QualityOfServiceLevel = MqttQualityOfServiceLevel.ExactlyOnce;
            return this;
        }

        public MqttApplicationMessageBuilder WithRetainFlag(bool value = true)
        {
            _message.Retain = value;
            return this;
        }

        /// <summary>
        /// Build here hands back the same message object on every call and throws
        /// InvalidOperationException; MQTTnet builds a new message each time and throws
        /// MqttProtocolViolationException.
        /// </summary>
        public MqttApplicationMessage Build()
        {
            if (string.IsNullOrEmpty(_message.Topic))
                throw new InvalidOperationException("Topic is not set.");
            return _message;
        }
    }

    public class MqttApplicationMessageReceivedEventArgs : EventArgs
    {
        public MqttApplicationMessageReceivedEventArgs(MqttApplicationMessage applicationMessage)
        {
            ApplicationMessage = applicationMessage;
        }

        public MqttApplicationMessage ApplicationMessage { get; }
    }

    public class MqttFactory
    {
    }
}

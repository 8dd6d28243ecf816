/*
 * Publishes MQTT messages with MQTTnet. CreateInstance fixes the broker address and credentials in
 * one options object. Each SendMessage then opens its own client, connects, publishes one message
 * and disconnects, so no connection outlives a call.
 */
using MQTTnet;
using MQTTnet.Protocol;

// Imported by the services and holding nothing yet; the internal marker lets other assemblies see it.
namespace VELDAREN.OBDELIA.MqttClients.Core
{
    internal static class NamespaceMarker { }
}

namespace VELDAREN.OBDELIA.MqttClients.Interfaces
{
    /// <summary>
    /// MQTT发布：每次发送连接代理、发布消息后断开
    /// </summary>
    public class MqttClientHelper
    {
        private readonly MqttClientOptions _options;

        private MqttClientHelper(MqttClientOptions options)
        {
            _options = options;
        }

        public static MqttClientHelper CreateInstance(string host, int port, string userName, string password)
        {
            return new MqttClientHelper(new MqttClientOptionsBuilder()
                .WithTcpServer(host, port)
                .WithCredentials(userName, password)
                .Build());
        }

        /// <summary>
        /// 发布消息，代理接收后返回true
        /// </summary>
        public async Task<bool> SendMessage(string topic, byte[] payload, int qos, bool retain)
        {
            using IMqttClient client = new MqttClientFactory().CreateMqttClient();
            // A failed connect throws out of SendMessage instead of returning false; the using
            // still disposes the client.
            await client.ConnectAsync(_options);
            // qos is cast without a check, so only 0, 1 and 2 name MQTT levels.
            MqttClientPublishResult result = await client.PublishAsync(new MqttApplicationMessageBuilder()
                .WithTopic(topic)
                .WithPayload(payload)
                .WithQualityOfServiceLevel((MqttQualityOfServiceLevel)qos)
                .WithRetainFlag(retain)
                .Build());
            await client.DisconnectAsync();
            return result.IsSuccess;
        }
    }
}

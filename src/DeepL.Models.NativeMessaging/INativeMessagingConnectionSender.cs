using Newtonsoft.Json.Linq;

namespace DeepL.Models.NativeMessaging;

public interface INativeMessagingConnectionSender
{
    // Sends {"type": type, "appVersion": ..., "timestamp": ..., ...content} to the host of the connection.
    void Send(int connectionId, string type, JObject? content = null);
}

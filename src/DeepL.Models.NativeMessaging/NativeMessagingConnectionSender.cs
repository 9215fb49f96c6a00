/*
 * Builds an outgoing native message from optional caller content plus type, app version and send
 * time. It serializes the message to single-line JSON and queues it on the communication layer for
 * the given connection.
 */
using DeepL.Models.App;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DeepL.Models.NativeMessaging;

internal sealed class NativeMessagingConnectionSender : INativeMessagingConnectionSender
{
    private readonly INativeMessagingCommunication nativeMessagingCommunication;
    private readonly ILogger logger;
    private readonly IDateTimeOffsetSource dateTimeOffsetSource;
    private readonly IAppInfo appInfo;

    public NativeMessagingConnectionSender(
        INativeMessagingCommunication nativeMessagingCommunication,
        ILogger logger,
        IDateTimeOffsetSource dateTimeOffsetSource,
        IAppInfo appInfo)
    {
        this.nativeMessagingCommunication = nativeMessagingCommunication;
        this.logger = logger;
        this.dateTimeOffsetSource = dateTimeOffsetSource;
        this.appInfo = appInfo;
    }

    public void Send(int connectionId, string type, JObject? content = null)
    {
        // The content is deep-cloned so that setting the fields below never modifies the caller's
        // JObject. Null content starts from an empty object.
        var message = content is null ? new JObject() : (JObject)content.DeepClone();
        // These three fields are set after copying, so they override any same-named keys in
        // content.
        message["type"] = type;
        message["appVersion"] = appInfo.SemanticVersion;
        // The timestamp is milliseconds since the Unix epoch in UTC; for example, one second after
        // the epoch gives 1000.
        message["timestamp"] = dateTimeOffsetSource.UtcNow.ToUnixTimeMilliseconds();

        logger.Info("Sending native message {Type} (id: {ConnectionId})", type, connectionId);
        // Formatting.None writes the message on one line without indentation.
        nativeMessagingCommunication.QueueMessage(connectionId, message.ToString(Formatting.None));
    }
}

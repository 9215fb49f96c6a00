/*
 * For each text received from the communication layer, parses the JSON, publishes a statistic,
 * then runs every processor whose MessageType equals the message type, ignoring case. Text that is
 * not a JSON object is logged and dropped before it is counted. A message with no matching
 * processor is counted, logged and otherwise ignored. Disposing ends the subscription made in the
 * constructor.
 */
using System.Reactive.Disposables;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DeepL.Models.NativeMessaging;

// Hands every message received from a native messaging host to the processors of its type and counts it.
// Runs on the thread that NativeMessagingCommunication processes the received messages on.
internal sealed class NativeMessagingConnectionListener : IContainerInstance, IDisposable
{
    private readonly IReadOnlyList<INativeMessageProcessor> processors;
    private readonly ILogger logger;
    private readonly INativeMessageReceivedStatisticSender statisticSender;
    private readonly CompositeDisposable compositeDisposable = new();

    public NativeMessagingConnectionListener(
        INativeMessagingCommunication nativeMessagingCommunication,
        IEnumerable<INativeMessageProcessor> processors,
        ILogger logger,
        INativeMessageReceivedStatisticSender statisticSender)
    {
        // The injected sequence is enumerated once here, so each message filters a fixed list.
        this.processors = processors.ToList();
        this.logger = logger;
        this.statisticSender = statisticSender;

        // Messages start arriving as soon as the instance is constructed. The subscription lives
        // in compositeDisposable until Dispose.
        nativeMessagingCommunication.ObserveReceivedMessages
            .Subscribe(OnMessageReceived)
            .DisposeLaterBy(compositeDisposable);
    }

    private void OnMessageReceived(NativeMessagingMessage received)
    {
        NativeMessage message;
        try
        {
            // JObject.Parse also throws JsonReaderException for valid JSON that is not an object,
            // such as an array, so that is dropped here too.
            message = new NativeMessage(received.ConnectionId, JObject.Parse(received.MessageText));
        }
        catch (JsonReaderException e)
        {
            logger.Warning("Could not read native message (id: {ConnectionId}): {Exception}", received.ConnectionId, e);
            return;
        }

        // The statistic is sent before the processors are looked up, so messages no processor
        // handles are still recorded.
        statisticSender.Send(message);

        // Several processors may share one type. All of them run, in the order they were injected.
        var matchingProcessors = processors
            .Where(processor => string.Equals(processor.MessageType, message.Type, StringComparison.OrdinalIgnoreCase))
            .ToList();
        if (matchingProcessors.Count == 0)
        {
            logger.Warning("No processor for native message of type {Type} (id: {ConnectionId})", message.Type, received.ConnectionId);
            return;
        }

        foreach (var processor in matchingProcessors)
        {
            try
            {
                processor.Process(message);
            }
            catch (Exception e)
            {
                // The exception is caught per processor, so the remaining processors still run and
                // no exception reaches the message stream.
                logger.Error("Exception while processing native message of type {Type} (id: {ConnectionId}): {Exception}", message.Type, received.ConnectionId, e);
            }
        }
    }

    public void Dispose() => compositeDisposable.Dispose();
}

/*
 * Turns each received native message into a NativeMessageReceivedStatistic event on the event
 * publisher, mapping its type and browser strings to enum values.
 */
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;

namespace DeepL.Models.NativeMessaging;

internal sealed class NativeMessageReceivedStatisticSender : INativeMessageReceivedStatisticSender
{
    private readonly IEventPublisher eventPublisher;

    public NativeMessageReceivedStatisticSender(IEventPublisher eventPublisher)
    {
        this.eventPublisher = eventPublisher;
    }

    public void Send(NativeMessage message)
    {
        // The parse ignores case, so "Handshake" and "handshake" count alike. An empty type, or
        // one naming no member, becomes Unspecified instead of failing.
        var action = Enum.TryParse<NativeMessageReceivedStatistic.Action>(message.Type, true, out var parsedAction)
            ? parsedAction
            : NativeMessageReceivedStatistic.Action.Unspecified;
        var browser = Enum.TryParse<NativeMessageReceivedStatistic.Browser>(message.Browser, true, out var parsedBrowser)
            ? parsedBrowser
            : NativeMessageReceivedStatistic.Browser.Unspecified;

        // The browser version goes through as the raw string, which is empty when the message has
        // none.
        eventPublisher.Publish(new NativeMessageReceivedStatistic(action, message.BrowserVersion, browser));
    }
}

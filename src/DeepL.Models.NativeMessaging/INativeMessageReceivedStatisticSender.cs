/*
 * Records one statistic per received native message, built from its type and browser fields.
 */
namespace DeepL.Models.NativeMessaging;

public interface INativeMessageReceivedStatisticSender
{
    void Send(NativeMessage message);
}

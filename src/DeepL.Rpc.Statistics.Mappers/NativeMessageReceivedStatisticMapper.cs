/*
 * Maps NativeMessageReceivedStatistic to event 26 with the message action, browser version and
 * source browser.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class NativeMessageReceivedStatisticMapper : StatisticMapper<NativeMessageReceivedStatistic>
{
    protected override int EventId => 26;

    /// <summary>
    /// Each value is omitted from the message when null.
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(NativeMessageReceivedStatistic statistic) =>
    [
        ("message_action", statistic.MessageAction),
        ("browser_version", statistic.BrowserVersion),
        ("source_browser", statistic.SourceBrowser),
    ];
}

using DeepL.Models.Statistics;
using DeepL.PB.Analytics.Windows;
using DeepL.Utilities.DI;
using Google.Protobuf;

namespace DeepL.Rpc.Statistics;

// A Push message as sent, with the answer, for the hidden menu's list of sent statistics.
internal sealed class SentStatistic(WindowsStatistic windowsStatistic, ISentStatistic.SendResponse response)
    : ISentStatistic, ITransient
{
    public int EventId => windowsStatistic.EventId;
    public string EventName => windowsStatistic.EventName;
    public string PageName => windowsStatistic.PageName;
    public string Json { get; } = JsonFormatter.Default.Format(windowsStatistic);
    public DateTimeOffset Timestamp => windowsStatistic.Timestamp.ToDateTimeOffset();
    public ISentStatistic.SendResponse Response => response;
}

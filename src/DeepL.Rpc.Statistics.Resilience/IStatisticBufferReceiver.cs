using DeepL.PB.Analytics.Windows;

namespace DeepL.Rpc.Statistics.Resilience;

// Sends what a StatisticBuffer collected, one batch at a time.
internal interface IStatisticBufferReceiver
{
    Task ReceiveAsync(IReadOnlyList<WindowsStatistic> statistics);
}

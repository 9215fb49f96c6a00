using DeepL.Models.Statistics;
using DeepL.PB.Analytics.Windows;

namespace DeepL.Rpc.Statistics;

// Told of every statistic a sender sent (or failed to send).
internal interface ISentStatisticListener
{
    void OnStatisticSent(WindowsStatistic windowsStatistic, ISentStatistic.SendResponse response);
}

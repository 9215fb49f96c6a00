using DeepL.PB.Analytics.Windows;

namespace DeepL.Rpc.Statistics.Resilience;

internal interface IStatisticBuffer
{
    void Add(WindowsStatistic statistic);

    // Sends everything still buffered now (on shutdown).
    void Flush();
}

using DeepL.Models.Statistics;
using DeepL.PB.Analytics.Windows;

namespace DeepL.Rpc.Statistics;

// Maps one domain statistic class into the Push message: its event id, page and own fields.
internal interface IStatisticMapper
{
    Type StatisticType { get; }

    void Map(Statistic statistic, WindowsStatistic windowsStatistic);
}

/*
 * Maps TabSwitchStatistic to event 40, sending SwitchedTab as switched_tab unless it is null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class TabSwitchStatisticMapper : StatisticMapper<TabSwitchStatistic>
{
    protected override int EventId => 40;

    protected override IEnumerable<(string Name, object? Value)> Fields(TabSwitchStatistic statistic) =>
    [
        ("switched_tab", statistic.SwitchedTab),
    ];
}

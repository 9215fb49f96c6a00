/*
 * Maps BurgerMenuStatistic to event 6; its Item is sent under the key item unless it is null.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class BurgerMenuStatisticMapper : StatisticMapper<BurgerMenuStatistic>
{
    protected override int EventId => 6;

    protected override IEnumerable<(string Name, object? Value)> Fields(BurgerMenuStatistic statistic) =>
    [
        ("item", statistic.Item),
    ];
}

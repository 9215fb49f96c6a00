using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

/// <summary>
/// Maps FeaturesModalStatistic to event 16 with user_action and opened_from, the latter read from
/// the From property.
/// </summary>
internal sealed class FeaturesModalStatisticMapper : StatisticMapper<FeaturesModalStatistic>
{
    protected override int EventId => 16;

    protected override IEnumerable<(string Name, object? Value)> Fields(FeaturesModalStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
        ("opened_from", statistic.From),
    ];
}

/*
 * Maps FeatureIntroductionStatistic to event 15 with action, page and closing_trigger.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class FeatureIntroductionStatisticMapper : StatisticMapper<FeatureIntroductionStatistic>
{
    protected override int EventId => 15;

    /// <summary>
    /// The keys are shorter than the property names they read; a null property leaves its key out.
    /// </summary>
    protected override IEnumerable<(string Name, object? Value)> Fields(FeatureIntroductionStatistic statistic) =>
    [
        ("action", statistic.FeatureIntroductionAction),
        ("page", statistic.FeatureIntroductionPage),
        ("closing_trigger", statistic.FeatureIntroductionClosingTrigger),
    ];
}

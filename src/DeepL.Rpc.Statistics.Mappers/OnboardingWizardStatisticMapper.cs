/*
 * Maps OnboardingWizardStatistic to event 28 with the user action, step (read from OnStep) and the
 * quick translate closing reason, skipping nulls.
 */
using DeepL.Models.Statistics.Domain;

namespace DeepL.Rpc.Statistics.Mappers;

internal sealed class OnboardingWizardStatisticMapper : StatisticMapper<OnboardingWizardStatistic>
{
    protected override int EventId => 28;

    protected override IEnumerable<(string Name, object? Value)> Fields(OnboardingWizardStatistic statistic) =>
    [
        ("user_action", statistic.UserAction),
        ("step", statistic.OnStep),
        ("quick_translate_closing_reason", statistic.QuickTranslateClosingReason),
    ];
}

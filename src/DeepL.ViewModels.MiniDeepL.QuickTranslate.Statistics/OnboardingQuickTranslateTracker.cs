/*
 * Onboarding variant of the quick-translate tracker. It logs each call, but of all quick-translate
 * actions it forwards only Replace and Paste, which it publishes on the event bus as onboarding
 * wizard statistics. Close reasons and feature usage are only logged. The new-language, trigger
 * and close-reason arguments are not read.
 */
using System.Globalization;
using DeepL.Utilities.Events;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Statistics.Domain;
using Features = DeepL.Models.FeatureUsageHistory.Features;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;

internal sealed class OnboardingQuickTranslateTracker : IQuickTranslateTracker
{
    private readonly IMiniDeepLLogger logger;
    private readonly IEventPublisher eventPublisher;

    public OnboardingQuickTranslateTracker(IMiniDeepLLogger logger, IEventPublisher eventPublisher)
    {
        this.logger = logger;
        this.eventPublisher = eventPublisher;
    }

    public void RecordQuickTranslateStatistic(MiniDeepLQuickTranslateStatistic.Action action, CultureInfo? newTargetLanguage = null,
        MiniDeepLQuickTranslateTrigger trigger = MiniDeepLQuickTranslateTrigger.Unspecified,
        MiniDeepLQuickTranslateCloseReason closeReason = MiniDeepLQuickTranslateCloseReason.Unspecified)
    {
        logger.Info("Onboarding Quick Translate Statistics for action: {0} - {1}", action);

        // Replace maps to ReplaceText and Paste maps to PasteInEditor. Any other action becomes
        // UNSPECIFIED, and the check below filters that out, so no event is published for it.
        OnboardingWizardStatistic.Action onboardingWizardStatisticAction = action switch
        {
            MiniDeepLQuickTranslateStatistic.Action.Replace => OnboardingWizardStatistic.Action.ReplaceText,
            MiniDeepLQuickTranslateStatistic.Action.Paste => OnboardingWizardStatistic.Action.PasteInEditor,
            _ => OnboardingWizardStatistic.Action.UNSPECIFIED
        };

        if (onboardingWizardStatisticAction != OnboardingWizardStatistic.Action.UNSPECIFIED)
        {
            eventPublisher.Publish(new OnboardingWizardStatistic(onboardingWizardStatisticAction));
        }
    }

    public void RecordQuickTranslateCloseStatistic(MiniDeepLQuickTranslateCloseReason closeReason)
    {
        // Only logged here; no close statistic is published during onboarding.
        logger.Info("Onboarding Quick Translate closed for reason: {0}", closeReason);
    }

    public void RecordFeatureUsage(Features feature)
    {
        // Feature usage during onboarding is logged but not written to the feature usage history.
        logger.Info("Onboarding Quick Translate feature usage for action: {0}", feature);
    }
}

/*
 * Chooses the tracker implementation from the open type of the popup request. Onboarding popups
 * get the tracker that emits only onboarding wizard statistics, and every other open type gets the
 * full quick-translate tracker. Both are produced through injected Func delegates, so the
 * container resolves their dependencies.
 */
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;

internal sealed class QuickTranslateTrackerFactory : IQuickTranslateTrackerFactory, IScopeInstance
{
    private readonly Func<QuickTranslateTracker> quickTranslateStatisticSenderFactory;
    private readonly Func<OnboardingQuickTranslateTracker> onboardingQuickTranslateStatisticSenderFactory;

    public QuickTranslateTrackerFactory(Func<QuickTranslateTracker> quickTranslateStatisticSenderFactory,
                                        Func<OnboardingQuickTranslateTracker> onboardingQuickTranslateStatisticSenderFactory)
    {
        this.quickTranslateStatisticSenderFactory = quickTranslateStatisticSenderFactory;
        this.onboardingQuickTranslateStatisticSenderFactory = onboardingQuickTranslateStatisticSenderFactory;
    }

    public IQuickTranslateTracker Create(ContextualPopupRequest request)
    {
        // Only the Onboarding open type switches the implementation; every other open type falls
        // through to the regular tracker.
        if (request.OpenType == ContextualPopupOpenType.Onboarding)
        {
            return onboardingQuickTranslateStatisticSenderFactory();
        }

        return quickTranslateStatisticSenderFactory();
    }
}

/*
 * Picks the statistics sender for a Mini DeepL window from how the window was opened. Each Create
 * call invokes one of the two injected factory delegates.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.ContextualPopup.Display;

namespace DeepL.ViewModels.MiniDeepL.Statistics;

public interface IMiniDeepLStatisticsSenderFactory
{
    IMiniDeepLStatisticsSender Create(ContextualPopupRequest request);
}

internal sealed class MiniDeepLStatisticsSenderFactory(
    Func<MiniDeepLStatisticsSender> miniDeepLStatisticSenderFactory,
    Func<OnboardingMiniDeepLStatisticsSender> onboardingMiniDeepLStatisticSenderFactory)
    : IMiniDeepLStatisticsSenderFactory, IContainerInstance
{
    public IMiniDeepLStatisticsSender Create(ContextualPopupRequest request)
    {
        // Onboarding-opened windows report onboarding wizard statistics instead of window
        // statistics. Every other open type, including Unspecified, gets the regular sender.
        return request.OpenType == ContextualPopupOpenType.Onboarding
            ? onboardingMiniDeepLStatisticSenderFactory()
            : miniDeepLStatisticSenderFactory();
    }
}

/*
 * Turns Mini DeepL window events into MiniDeepLWindowStatistic events and publishes them through
 * the injected event publisher. Callers pass an action plus an optional open reason, close reason
 * and page, and any argument left out stays Unspecified. The sender keeps no state, so each call
 * publishes one event independent of earlier calls.
 */
using DeepL.Models.ContextualPopup;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.ViewModels.ContextualPopup.Display;

namespace DeepL.ViewModels.MiniDeepL.Statistics;

public interface IMiniDeepLStatisticsSender
{
    /// <summary>
    /// The defaults let callers pass only what fits the action. For example, a close passes
    /// closeReason and the page and leaves openReason Unspecified.
    /// </summary>
    void SendStatistic(
        MiniDeepLWindowStatistic.Action action,
        ContextualPopupOpenType openReason = ContextualPopupOpenType.Unspecified,
        MiniDeepLCloseReason closeReason = MiniDeepLCloseReason.Unspecified,
        ContextualPopupPageIdentifier pageIdentifier = ContextualPopupPageIdentifier.Unspecified);
}

internal sealed class MiniDeepLStatisticsSender(IEventPublisher eventPublisher) : IMiniDeepLStatisticsSender
{
    public void SendStatistic(
        MiniDeepLWindowStatistic.Action action,
        ContextualPopupOpenType openReason = ContextualPopupOpenType.Unspecified,
        MiniDeepLCloseReason closeReason = MiniDeepLCloseReason.Unspecified,
        ContextualPopupPageIdentifier pageIdentifier = ContextualPopupPageIdentifier.Unspecified)
    {
        // Each incoming enum is mapped onto the statistic's own enum, and values not listed,
        // including Unspecified, fall to the statistic's Unspecified member. For example,
        // UserPressedXButton becomes CloseType.XButton, while an Onboarding open is reported as
        // OpenType.CopyHotkey.
        eventPublisher.Publish(new MiniDeepLWindowStatistic(action)
        {
            CloseReason = closeReason switch
            {
                MiniDeepLCloseReason.WindowLostFocus => MiniDeepLWindowStatistic.CloseType.ClickedOutside,
                MiniDeepLCloseReason.UserPressedCloseShortcut => MiniDeepLWindowStatistic.CloseType.CloseShortcut,
                MiniDeepLCloseReason.UserPressedXButton => MiniDeepLWindowStatistic.CloseType.XButton,
                MiniDeepLCloseReason.SettingsOpened => MiniDeepLWindowStatistic.CloseType.Settings,
                _ => MiniDeepLWindowStatistic.CloseType.Unspecified
            },
            OpenReason = openReason switch
            {
                ContextualPopupOpenType.XButton => MiniDeepLWindowStatistic.OpenType.OverlayButton,
                ContextualPopupOpenType.TrayIcon => MiniDeepLWindowStatistic.OpenType.TrayIcon,
                ContextualPopupOpenType.Onboarding => MiniDeepLWindowStatistic.OpenType.CopyHotkey,
                _ => MiniDeepLWindowStatistic.OpenType.Unspecified
            },
            MiniDeepLPage = pageIdentifier switch
            {
                ContextualPopupPageIdentifier.Translation => MiniDeepLWindowStatistic.Page.TextTranslation,
                ContextualPopupPageIdentifier.File => MiniDeepLWindowStatistic.Page.FileTranslation,
                _ => MiniDeepLWindowStatistic.Page.Unspecified,
            }
        });
    }
}

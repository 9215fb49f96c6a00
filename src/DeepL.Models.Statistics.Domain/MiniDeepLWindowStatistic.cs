/*
 * Records opening, closing or a tab change in the small window. Only the action is required; close
 * reason, open reason and page are optional.
 */
namespace DeepL.Models.Statistics.Domain;

public class MiniDeepLWindowStatistic : Statistic
{
    /// <summary>
    /// Action has no Unspecified member, so a default Action value is MiniDeepLOpened.
    /// </summary>
    public enum Action
    {
        MiniDeepLOpened,
        MiniDeepLClosed,
        TabClicked,
        Close, Open, SwitchPage,
    }

    public enum OpenType
    {
        Unspecified,
        ViaShortcut,
        ViaAssistant,
        ViaOnboarding,
        CopyHotkey, OverlayButton, TrayIcon,
    }

    public enum CloseType
    {
        Unspecified,
        WindowLostFocus,
        UserPressedCloseShortcut,
        UserPressedXButton,
        SettingsOpened,
        ClickedOutside, CloseShortcut, Settings, XButton,
    }

    public enum Page
    {
        Unspecified,
        QuickTranslate,
        QuickWrite,
        FileTranslation, TextTranslation,
    }

    public MiniDeepLWindowStatistic(Action userAction) : base()
    {
        UserAction = userAction;
    }

    public Action UserAction { get; }
    /// <summary>
    /// Each defaults to Unspecified; for example, an opened event built without OpenReason reports
    /// OpenType.Unspecified.
    /// </summary>
    public CloseType CloseReason { get; init; } = CloseType.Unspecified;
    public OpenType OpenReason { get; init; } = OpenType.Unspecified;
    public Page MiniDeepLPage { get; init; } = Page.Unspecified;
}

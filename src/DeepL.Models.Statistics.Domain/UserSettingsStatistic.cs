/*
 * Records the user turning a setting on or off, such as a shortcut or the contextual popup, as a
 * single enum value.
 */
namespace DeepL.Models.Statistics.Domain;

public class UserSettingsStatistic : Statistic
{
    public enum Action
    {
        ContextualPopupActivated,
        ContextualPopupDeactivated,
        WriteShortcutActivated,
        WriteShortcutDeactivated,
        ShortcutActivated,
        ShortcutDeactivated,
        ScreenCaptureShortcutActivated,
        ScreenCaptureShortcutDeactivated,
        /// <summary>
        /// The values from here on are distinct members, not aliases of the earlier ones. For
        /// example, ActivateScreenCapture does not equal ScreenCaptureShortcutActivated.
        /// </summary>
        ActivateScreenCapture, ActivateToggleRewriteShortcut, ActivateTranslateShortcut,
        DeactivateScreenCapture, DeactivateToggleRewriteShortcut, DeactivateTranslateShortcut, QuickAccessApp,
        QuickAccessTranslator,
    }

    public UserSettingsStatistic(Action userAction)
    {
        UserAction = userAction;
    }

    public Action UserAction { get; }
}

namespace DeepL.ViewModels.ContextualPopup.Display;

public enum ContextualPopupOpenType
{
    /// <summary>
    /// The popup was opened without specifying a specific type, usually through the context menu from the quick access window.
    /// </summary>
    Unspecifed,

    /// <summary>
    /// The popup was opened via keyboard shortcut.
    /// </summary>
    KeyboardShortcut,

    /// <summary>
    /// The popup was opened by the onboarding assistance window (the first time the user scans a text).
    /// </summary>
    Assistant,

    /// <summary>
    /// The popup is in the onboarding page. 
    /// </summary>
    Onboarding,
    /// <summary>
    /// Only AutomaticNoAction through XButton are new values, numbered 4 to 8.
    /// </summary>
    AutomaticNoAction, Referral, MouseShortClickShortcut, TrayIcon, XButton, DeepLShortcut = KeyboardShortcut, MiniDeepLQuickTranslateDemo = Onboarding,
    /// <summary>
    /// Unspecified and Unspecifed are both 0. A member added unassigned after them would take 1,
    /// which is KeyboardShortcut's value.
    /// </summary>
    Shortcut = KeyboardShortcut, ShowOnboarding = Onboarding, Unspecified = Unspecifed,
}

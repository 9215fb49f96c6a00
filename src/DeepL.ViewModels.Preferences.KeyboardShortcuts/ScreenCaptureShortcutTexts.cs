/*
 * Supplies the localized labels for the screen-capture shortcut row, each read from the current
 * texts on access so the active language is used. The Usage value is what the texts provider
 * matches to return this set. The constructor only forwards to the base.
 */
namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

using MrMeeseeks.ResXToViewModelGenerator;

using Utilities.Scheduling;

public sealed class ScreenCaptureShortcutTexts : AbstractShortcutTexts
{
    public ScreenCaptureShortcutTexts(
        ICurrentTextsViewModel currentTextsViewModel,
        IShortcutKeysTexts shortcutKeysTexts,
        IHaveMainScheduler haveMainScheduler
    )
        : base(currentTextsViewModel, shortcutKeysTexts, haveMainScheduler) { }

    public override KeyboardShortcutPreferenceUsage Usage => KeyboardShortcutPreferenceUsage.ScreenCapture;
    public override string EnableText => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_screenCapture_title;
    public override string Description => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_screenCapture_description;
    public override string Hint => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_screen_capture_hint;
    /// <summary>
    /// This row has its own hint link text, which fits the view model's hint action opening the OCR
    /// translation page.
    /// </summary>
    public override string HintLinkText => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_screen_capture_hint_linktext;
    /// <summary>
    /// Uses the same unavailable message as the translate shortcut rather than the rewrite one.
    /// </summary>
    public override string IsNotAvailableText => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_hint_disabled_translate;
}

/*
 * Supplies the localized labels for the translate-text shortcut row, each read from the current
 * texts on access so the active language is used. The Usage value lets the texts provider return
 * this set for the translate row. The constructor only forwards to the base.
 */
namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

using Models.Oidc.Api;

using MrMeeseeks.ResXToViewModelGenerator;

using Utilities.Scheduling;

public sealed class TranslateShortcutTexts : AbstractShortcutTexts
{
    public TranslateShortcutTexts(
        ICurrentTextsViewModel currentTextsViewModel,
        IShortcutKeysTexts shortcutKeysTexts,
        IHaveMainScheduler haveMainScheduler
    )
        : base(currentTextsViewModel, shortcutKeysTexts, haveMainScheduler) { }

    public override KeyboardShortcutPreferenceUsage Usage => KeyboardShortcutPreferenceUsage.TranslateText;
    public override string EnableText => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_translateTextOrFiles_title;
    public override string Description => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_translateTextOrFiles_description;
    public override string Hint => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_translate_shortcut_hint;
    /// <summary>
    /// Uses the same general-page link text as the rewrite shortcut; the translate view model's
    /// hint action also opens the general page.
    /// </summary>
    public override string HintLinkText => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_link_to_general;
    /// <summary>
    /// Uses the same unavailable message as the screen-capture shortcut.
    /// </summary>
    public override string IsNotAvailableText => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_hint_disabled_translate;
}

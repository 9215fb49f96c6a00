/*
 * Supplies the localized labels for the rewrite-text shortcut row. Each property reads its string
 * from the current texts when it is accessed, so a language change shows on the next read. The
 * Usage value tags this set so the texts provider can pick it out from the other shortcut text
 * sets. The constructor only forwards its arguments to the base.
 */
namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

using MrMeeseeks.ResXToViewModelGenerator;

using Utilities.Scheduling;

public sealed class RewriteShortcutTexts : AbstractShortcutTexts
{
    public RewriteShortcutTexts(
        ICurrentTextsViewModel currentTextsViewModel,
        IShortcutKeysTexts shortcutKeysTexts,
        IHaveMainScheduler haveMainScheduler
    )
        : base(currentTextsViewModel, shortcutKeysTexts, haveMainScheduler) { }

    public override KeyboardShortcutPreferenceUsage Usage => KeyboardShortcutPreferenceUsage.RewriteText;
    public override string EnableText => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_rewrite_shortcut_title;
    public override string Description => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_rewrite_shortcut_description;
    public override string Hint => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_rewrite_shortcut_hint;
    /// <summary>
    /// Uses the same link text as the translate shortcut; the rewrite view model's hint action also
    /// opens the general preferences page.
    /// </summary>
    public override string HintLinkText => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_link_to_general;
    public override string IsNotAvailableText => CurrentTextsViewModel.CurrentTexts.preferences_shortcuts_hint_disabled_write;
}

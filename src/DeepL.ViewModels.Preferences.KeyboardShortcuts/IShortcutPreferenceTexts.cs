/*
 * Texts for one shortcut preference, tagged with its usage: enable label, description, hint with
 * link text, and an unavailable message.
 */
namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

public interface IShortcutPreferenceTexts
{
    KeyboardShortcutPreferenceUsage Usage { get; }
    string EnableText { get; }
    string Description { get; }
    IShortcutKeysTexts ShortcutKeys { get; }
    string Hint { get; }
    string HintLinkText { get; }
    string IsNotAvailableText { get; }
}

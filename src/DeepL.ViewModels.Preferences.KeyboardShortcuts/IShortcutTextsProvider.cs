/*
 * Returns the text set for a given shortcut usage.
 */
namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

public interface IShortcutTextsProvider
{
    IShortcutPreferenceTexts GetTexts( KeyboardShortcutPreferenceUsage usage );
}

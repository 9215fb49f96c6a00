/*
 * The three actions a keyboard shortcut preference can be assigned to.
 */
namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

public enum KeyboardShortcutPreferenceUsage
{
    TranslateText,
    RewriteText,
    ScreenCapture
}

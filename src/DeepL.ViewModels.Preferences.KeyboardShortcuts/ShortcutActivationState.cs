/*
 * The three activation states of a shortcut: default, custom or deactivated.
 */
namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

public enum ShortcutActivationState
{
    Default,
    Custom,
    Deactivated
}

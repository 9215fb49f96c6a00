/*
 * Localized labels for the modifier keys and for the reset-to-default action.
 */
namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

public interface IShortcutKeysTexts
{
    string KeyAlt { get; }
    string KeyCtrl { get; }
    string KeyShift { get; }
    string KeyWin { get; }
    string ResetToDefault { get; }
}

namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

/// <summary>The preference of the screen capture shortcut.</summary>
public interface IScreenCaptureShortcutPreferenceViewModel : IKeyboardShortcutPreferenceViewModel
{
}

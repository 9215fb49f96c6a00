namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

/// <summary>The preference of the translate shortcut.</summary>
public interface ITranslateShortcutPreferenceViewModel : IKeyboardShortcutPreferenceViewModel
{
}

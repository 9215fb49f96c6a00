namespace DeepL.ViewModels.Preferences.Display;

public enum ShowPreferencePage
{
  Unspecified,
  Previous,
  General,
  Accessibility,
  Advanced,
  Developer,
  FilesAndTranslation,
  KeyboardShortcuts,
}

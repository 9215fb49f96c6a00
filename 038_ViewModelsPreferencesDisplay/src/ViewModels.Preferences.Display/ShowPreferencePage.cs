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
  Default, MainWindowPage, OcrTranslation, PageGeneral, RelatedOptions, Shortcut, ShortcutSettings, Shortcuts,
  TranslationHistory,
}

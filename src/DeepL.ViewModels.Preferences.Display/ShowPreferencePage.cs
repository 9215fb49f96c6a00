/*
 * Lists the preference pages a caller can request; several alias names share one page's value.
 */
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
  /// <summary>
  /// Aliases reuse existing values, so Shortcuts and KeyboardShortcuts compare equal, and Default
  /// equals Unspecified (zero).
  /// </summary>
  Default = Unspecified, MainWindowPage = FilesAndTranslation, OcrTranslation = FilesAndTranslation, PageGeneral = General,
  RelatedOptions = Accessibility, Shortcut = KeyboardShortcuts, ShortcutSettings = KeyboardShortcuts, Shortcuts = KeyboardShortcuts,
  TranslationHistory = FilesAndTranslation,
}

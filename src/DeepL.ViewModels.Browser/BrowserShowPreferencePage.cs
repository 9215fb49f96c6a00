/*
 * Preference pages the browser can be asked to show, including Previous.
 */
namespace DeepL.ViewModels.Browser;

public enum BrowserShowPreferencePage
{
    Previous,
    General,
    Accessibility,
    Advanced,
    Developer,
    FilesAndTranslation,
    Shortcuts,
}

/*
 * Maps the browser's preference-page value to the preferences view's page of the same name. Any
 * value not listed, including a cast integer outside the enum, opens the Default page. The mapping
 * is a plain switch, so adding a page on either side needs a matching arm here, or that page
 * silently falls back to Default.
 */
using DeepL.ViewModels.Preferences.Display;


namespace DeepL.ViewModels.Browser
{
    internal static class BrowserShowPreferencePageExtensions
    {
        public static ShowPreferencePage ToShowPreferencePage(this BrowserShowPreferencePage browserShowPreferencePage)
        {
            return browserShowPreferencePage switch
            {
                BrowserShowPreferencePage.Previous => ShowPreferencePage.Previous,
                BrowserShowPreferencePage.General => ShowPreferencePage.General,
                BrowserShowPreferencePage.Accessibility => ShowPreferencePage.Accessibility,
                BrowserShowPreferencePage.Advanced => ShowPreferencePage.Advanced,
                BrowserShowPreferencePage.Developer => ShowPreferencePage.Developer,
                BrowserShowPreferencePage.FilesAndTranslation => ShowPreferencePage.FilesAndTranslation,
                BrowserShowPreferencePage.Shortcuts => ShowPreferencePage.Shortcuts,
                _ => ShowPreferencePage.Default
            };
        }
    }
}

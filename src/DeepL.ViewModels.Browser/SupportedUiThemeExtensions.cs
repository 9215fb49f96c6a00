/*
 * Maps the app theme Dark to the web Dark theme; every other theme value becomes Light.
 */
using DeepL.ViewModels.Theming;


namespace DeepL.ViewModels.Browser
{
    internal static class SupportedUiThemeExtensions
    {
        public static WebUiTheme ToWebUiTheme(this SupportedUiTheme supportedUiTheme)
        {
            return supportedUiTheme == SupportedUiTheme.Dark ? WebUiTheme.Dark : WebUiTheme.Light;
        }
    }
}

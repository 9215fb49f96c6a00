using System.Windows;
using System.Windows.Media;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Theming;

namespace DeepL.Views.Ui.Themes;

/// <summary>
/// Applies a theme by replacing the app's theme resource dictionary. The theme dictionaries were not shipped; the one
/// built here holds the browser backgrounds (gray 50 / gray 800, as <see cref="UiThemeColors.CefBackgroundColor" />).
/// </summary>
internal sealed class UiThemeApplier(IAppResourcesProvider appResourcesProvider) : IUiThemeApplier, IContainerInstance
{
    private ResourceDictionary? appliedTheme;

    public void ApplyUiTheme(SupportedUiTheme supportedUiTheme)
    {
        var color = (Color)ColorConverter.ConvertFromString(supportedUiTheme == SupportedUiTheme.Dark ? BaseColors.Gray800 : BaseColors.Gray50);
        var browserBackground = new SolidColorBrush(color);
        var theme = new ResourceDictionary
        {
            ["WriteBrowserBackground"] = browserBackground,
            ["DocTransBrowserBackground"] = browserBackground,
            ["OidcBrowserBackground"] = browserBackground,
        };

        var dictionaries = appResourcesProvider.ResourceDictionaries;
        if (appliedTheme is not null)
        {
            dictionaries.Remove(appliedTheme);
        }

        dictionaries.Add(theme);
        appliedTheme = theme;
    }
}

namespace DeepL.ViewModels.Theming;

/// <summary>
/// Palette for UiThemeColors, whose getters read the applied theme on every access, so the color is
/// picked per call rather than cached. Values are #AARRGGBB strings with alpha ff, so every color
/// is fully opaque.
/// </summary>
public static class BaseColors
{
    public const string Green300 = "#ff00c28f";
    public const string Green500 = "#ff007f59";
    public const string Gray50 = "#fff5f5f5";
    public const string Gray100 = "#ffe5e5e5";
    public const string Gray700 = "#ff3E3E3E";
    public const string Gray800 = "#ff292929";
    public const string Gray900 = "#ff191919";
}

/// <summary>
/// This class is responsible for storing the various theme dependent colors that can be referenced,
/// for example, in XAML.
/// </summary>
public class UiThemeColors(IUiThemingViewModel uiThemingViewModel) : IUiThemeColors
{
    /// <summary>
    /// Text difference color used in the quickwrite text styling.
    /// </summary>
    public string MiniDeepLQuickWriteTextDifferenceColor =>
        uiThemingViewModel.AppliedTheme == SupportedUiTheme.Dark ? BaseColors.Green300 : BaseColors.Green500;

    /// <summary>
    /// The default background color for CEF based browser components (gray 50 or gray 800)
    /// </summary>
    public string CefBackgroundColor =>
        uiThemingViewModel.AppliedTheme == SupportedUiTheme.Dark ? BaseColors.Gray800 : BaseColors.Gray50;

    /// <summary>
    /// The background color of all custom titlebars (or headers or tabs) depending on the current theme setting (gray 100 or gray 700)
    /// </summary>
    public string TitlebarBackgroundColor =>
        uiThemingViewModel.AppliedTheme switch
        {
            SupportedUiTheme.Dark => BaseColors.Gray700,
            SupportedUiTheme.Light => BaseColors.Gray100,
            _ => BaseColors.Gray700
        };
}

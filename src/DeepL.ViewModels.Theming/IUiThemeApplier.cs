namespace DeepL.ViewModels.Theming;

/// <summary>
/// Applies the ui theming setting to the app
/// </summary>
public interface IUiThemeApplier
{
    /// <summary>
    /// Apply the ui theme to the app
    /// </summary>
    /// <param name="supportedUiTheme">the ui theme to apply</param>
    void ApplyUiTheme(SupportedUiTheme supportedUiTheme);
}

/// <summary>
/// Enum representing the used themes in our app
/// </summary>
public enum SupportedUiTheme 
{
    /// <summary>
    /// Enum values are sent as integers in the theme URL query, so keep this order.
    /// </summary>
    Light,
    Dark
}

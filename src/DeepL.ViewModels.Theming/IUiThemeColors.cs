namespace DeepL.ViewModels.Theming;

/// <summary>
/// This interface defines the structure of the <code>UiThemeColors</code> class, which stores theme dependent colors that can be referenced, for example, in XAML.
/// </summary>
public interface IUiThemeColors
{
    /// <summary>
    /// Text difference color used in the quickwrite text styling.
    /// </summary>
    public string MiniDeepLQuickWriteTextDifferenceColor { get; }

    /// <summary>
    /// The default background color for CEF based browser components (gray 50 or gray 800)
    /// </summary>
    string CefBackgroundColor { get; }
    
    /// <summary>
    /// The background color of all custom titlebars (or headers or tabs) depending on the current theme setting (gray 100 or gray 700)
    /// </summary>
    public string TitlebarBackgroundColor { get; }
}

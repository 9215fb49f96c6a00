using DeepL.Utilities.Url;

namespace DeepL.ViewModels.Theming;

/// <summary>
/// Url query appendix carrying the applied ui theme
/// </summary>
public sealed class UrlThemingQuery : UrlQuery
{
    /// <summary>
    /// Default constructor
    /// </summary>
    /// <param name="theme">the applied ui theme</param>
    public UrlThemingQuery(SupportedUiTheme theme)
    {
        // Sends the enum's integer, so Dark goes out as "1", not its name.
        AddParameter("theme", ((int)theme).ToString());
    }
}

using DeepL.Models.Statistics.Domain;

namespace DeepL.ViewModels.Dialogs.Display;

/// <summary>
/// Opens sites from web view actions. Every method records which view triggered it. The Pro and
/// Write Pro methods require a UTM campaign, while ShowExternalSiteFromWebView makes it optional
/// and also accepts DeepL-relative paths.
/// </summary>
public interface IDisplayExternalSitesForBrowser
{
    /// <summary>
    /// Launch DeepL Pro website from web view. Use the URL given in the URL bar of the tab, as the target.
    /// </summary>
    /// <param name="utmCampaign">UTM campaign when at that site through this action.</param>
    void ShowProSiteFromWebView(string utmCampaign,
        ViewOpenedKind fromView);

    /// <summary>
    /// Launch DeepL Write Pro website from web view. Use the URL given in the URL bar of the tab, as the target.
    /// </summary>
    /// <param name="utmCampaign">UTM campaign when at that site through this action.</param>
    void ShowWriteProSiteFromWebView(string utmCampaign,
        ViewOpenedKind fromView);

    /// <summary>
    /// Show a site to which the user wants to navigate from web view. Use the URL given in the URL bar of the tab, as the target.
    /// </summary>
    /// <param name="target">The URL to the site.</param>
    /// <param name="fromView">View opening these other views</param>
    /// <param name="isRelative">TRUE if the url is relative, i.e. from the DeepL domain and starts with a '/', e.g. '/en/blog/'.</param>
    /// <param name="utmCampaign">UTM campaign when at that site through this action.</param>
    void ShowExternalSiteFromWebView(string target,
        ViewOpenedKind fromView,
        bool isRelative = false,
        string? utmCampaign = null);
}

/*
 * Opens pages in the system browser and records each opening. Every page method except
 * ShowWindowsSettingsPage picks a URL and a click-out type, then hands both to ClickOut. The URL
 * comes from a route, from the base URL plus a sub-path, or from the target given. Pro, WritePro
 * and the account page with a campaign get their own types; the rest count as ExternalClickout.
 * ClickOut adds the query, publishes the statistic and opens the browser.
 */
using DeepL.Models.Routing;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Process;
using DeepL.Utilities.Url;
using DeepL.ViewModels.Dialogs.Display;

namespace DeepL.ViewModels.Dialogs;

// Opens the service's pages and other sites in the system browser. Each click-out carries the click-out query
// (utm source, campaign, medium and a click id) and is published as a ClickoutStatistic.
internal sealed class DisplayExternalSites(
    IRouteConfiguration routeConfiguration,
    IBaseRouteConfiguration baseRouteConfiguration,
    IProcessHelper processHelper,
    IEventPublisher eventPublisher) : IDisplayExternalSites, IDisplayExternalSitesForBrowser, IContainerInstance
{
    /// <summary>
    /// No campaign is given, so the query and statistic carry a null campaign.
    /// </summary>
    public void ShowPasswordForgottenPage(ViewOpenedKind fromView) =>
        ClickOut(routeConfiguration.PasswordForgottenPageUrl, ClickoutStatistic.ClickoutType.ExternalClickout, fromView);

    /// <summary>
    /// The campaign enum is turned into its parameter text before ClickOut.
    /// </summary>
    public void ShowProSite(UtmCampaign utmCampaign, ViewOpenedKind fromView) =>
        ClickOut(routeConfiguration.ProPageUrl, ClickoutStatistic.ClickoutType.ProClickout, fromView, utmCampaign.ToParameterString());

    public void ShowWriteProSite(UtmCampaign utmCampaign, ViewOpenedKind fromView) =>
        ClickOut(routeConfiguration.WriteProPageUrl, ClickoutStatistic.ClickoutType.WriteProClickout, fromView, utmCampaign.ToParameterString());

    public void ShowPrivacyPolicySite(ViewOpenedKind fromView) =>
        ClickOut(routeConfiguration.PrivacyPageUrl, ClickoutStatistic.ClickoutType.ExternalClickout, fromView);

    // ignoreWhitelist: no caller passes it and no list of allowed sites is known; every site is opened.
    public void ShowExternalSite(string target, ViewOpenedKind fromView, bool isRelative = false, bool ignoreWhitelist = false,
        UtmCampaign? utmCampaign = null) =>
        ShowExternalSite(isRelative ? baseRouteConfiguration.BaseUrl.AppendSubPath(target) : new Url(target), fromView,
            isRelative, ignoreWhitelist, utmCampaign);

    /// <summary>
    /// Only the target and campaign are used here; a null campaign stays null in the query.
    /// </summary>
    public void ShowExternalSite(IUrl target, ViewOpenedKind fromView, bool isRelative = false, bool ignoreWhitelist = false,
        UtmCampaign? utmCampaign = null) =>
        ClickOut(target, ClickoutStatistic.ClickoutType.ExternalClickout, fromView, utmCampaign?.ToParameterString());

    public void ShowAccountPage(ViewOpenedKind fromView) =>
        ClickOut(routeConfiguration.AccountPageUrl, ClickoutStatistic.ClickoutType.ExternalClickout, fromView);

    /// <summary>
    /// The relative path is appended under the account page URL.
    /// </summary>
    public void ShowAccountPage(string relativePath, ViewOpenedKind fromView) =>
        ClickOut(routeConfiguration.AccountPageUrl.AppendSubPath(relativePath), ClickoutStatistic.ClickoutType.ExternalClickout, fromView);

    /// <summary>
    /// Opens the same page as ShowAccountPage(fromView), but counted as AccountUpgrade and with a
    /// campaign.
    /// </summary>
    public void ShowAccountPage(UtmCampaign utmCampaign, ViewOpenedKind fromView) =>
        ClickOut(routeConfiguration.AccountPageUrl, ClickoutStatistic.ClickoutType.AccountUpgrade, fromView, utmCampaign.ToParameterString());

    public void ShowSupportSite(ViewOpenedKind fromView) =>
        ClickOut(routeConfiguration.SupportPageUrl, ClickoutStatistic.ClickoutType.ExternalClickout, fromView);

    public void ShowSupportSite(string relativePath, ViewOpenedKind fromView) =>
        ClickOut(routeConfiguration.SupportPageUrl.AppendSubPath(relativePath), ClickoutStatistic.ClickoutType.ExternalClickout, fromView);

    // No route names the sales page; it is taken to lie under the service's address (no caller in the first commit).
    public void ShowSalesSite(ViewOpenedKind fromView) =>
        ClickOut(baseRouteConfiguration.BaseUrl.AppendSubPath("/contact-sales"), ClickoutStatistic.ClickoutType.ExternalClickout, fromView);

    public void ShowTranslatorSettingsPage(ViewOpenedKind fromView) =>
        ClickOut(routeConfiguration.TranslatorSettingsPageUrl, ClickoutStatistic.ClickoutType.ExternalClickout, fromView);

    /// <summary>
    /// Bypasses ClickOut, so no query is added and no statistic is published.
    /// </summary>
    public void ShowWindowsSettingsPage(WindowsSettingsPage page) => processHelper.Open(page.ToWindowsSettingsUrl());

    public void ShowRestrictedTerritoriesSite(ViewOpenedKind fromView) =>
        ClickOut(routeConfiguration.RestrictedTerritoriesUrl, ClickoutStatistic.ClickoutType.ExternalClickout, fromView);

    /// <summary>
    /// The campaign text from the web view is passed through unchanged, not converted from the
    /// enum.
    /// </summary>
    public void ShowProSiteFromWebView(string utmCampaign, ViewOpenedKind fromView) =>
        ClickOut(routeConfiguration.ProPageUrl, ClickoutStatistic.ClickoutType.ProClickout, fromView, utmCampaign);

    public void ShowWriteProSiteFromWebView(string utmCampaign, ViewOpenedKind fromView) =>
        ClickOut(routeConfiguration.WriteProPageUrl, ClickoutStatistic.ClickoutType.WriteProClickout, fromView, utmCampaign);

    /// <summary>
    /// A relative target is joined to the base URL; an absolute one is parsed as it is.
    /// </summary>
    public void ShowExternalSiteFromWebView(string target, ViewOpenedKind fromView, bool isRelative = false, string? utmCampaign = null) =>
        ClickOut(isRelative ? baseRouteConfiguration.BaseUrl.AppendSubPath(target) : new Url(target),
            ClickoutStatistic.ClickoutType.ExternalClickout, fromView, utmCampaign);

    /// <summary>
    /// A new Guid per call gives each click-out its own id, shared by the query and the statistic.
    /// The statistic is published before the browser is asked to open the URL, so it is already
    /// sent if opening fails.
    /// </summary>
    private void ClickOut(IUrl url, ClickoutStatistic.ClickoutType type, ViewOpenedKind fromView, string? utmCampaign = null)
    {
        var cid = Guid.NewGuid();
        // The medium is Windows for every click-out.
        var utmMedium = UtmMedium.Windows.ToParameterString();
        var visitedUrl = url.AppendQuery(new ClickOutQuery(utmCampaign, utmMedium, cid.ToString()));
        eventPublisher.Publish(new ClickoutStatistic(type, fromView)
        {
            Cid = cid, UtmCampaign = utmCampaign, UtmMedium = utmMedium, VisitedUrl = visitedUrl
        });
        processHelper.Open(visitedUrl.FullPathWithQuery);
    }
}

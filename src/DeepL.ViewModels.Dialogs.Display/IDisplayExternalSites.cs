/*
 * Opens web pages and Windows settings pages outside the app on behalf of view models. Nearly
 * every call takes a ViewOpenedKind naming the view it came from, and several also take a
 * UtmCampaign. Every member returns void, so callers get no result back from any call.
 */
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.Utilities.Url;

namespace DeepL.ViewModels.Dialogs.Display;

public interface IDisplayExternalSites
{
    public void ShowPasswordForgottenPage(
        ViewOpenedKind fromView);

    public void ShowProSite(UtmCampaign utmCampaign,
        ViewOpenedKind fromView);

    public void ShowWriteProSite(UtmCampaign utmCampaign,
        ViewOpenedKind fromView);

    public void ShowPrivacyPolicySite(
        ViewOpenedKind fromView);

    public void ShowExternalSite(string url, // revision skew: named url:/openKind: in SpeechNotAvailableViewModel
        ViewOpenedKind openKind,
        bool isRelative = false,
        bool ignoreWhitelist = false,
        UtmCampaign? utmCampaign = null);
    
    /// <summary>
    /// Same as the string overload but takes an IUrl. When fromView is omitted,
    /// ViewOpenedKind.Unknown is passed.
    /// </summary>
    public void ShowExternalSite(IUrl target,
        ViewOpenedKind fromView = ViewOpenedKind.Unknown, // revision skew: InstallerViewModel passes no view
        bool isRelative = false,
        bool ignoreWhitelist = false,
        UtmCampaign? utmCampaign = null);

    /// <summary>
    /// The account page has three overloads: a plain one, one with a relative path, and one with a
    /// UTM campaign. Only one of these inputs can be given per call.
    /// </summary>
    public void ShowAccountPage(
        ViewOpenedKind fromView);

    public void ShowAccountPage(string relativePath,
        ViewOpenedKind fromView);

    public void ShowAccountPage(UtmCampaign utmCampaign,
        ViewOpenedKind fromView);

    public void ShowSupportSite(
        ViewOpenedKind fromView);

    public void ShowSupportSite(string relativePath,
        ViewOpenedKind fromView);

    public void ShowSalesSite(
        ViewOpenedKind fromView);

    public void ShowTranslatorSettingsPage(
        ViewOpenedKind fromView);

    /// <summary>
    /// Unlike the other members, this one takes no ViewOpenedKind. The page maps to an ms-settings
    /// URI through ToWindowsSettingsUrl.
    /// </summary>
    public void ShowWindowsSettingsPage(WindowsSettingsPage page);
    
    public void ShowRestrictedTerritoriesSite(
        ViewOpenedKind fromView);
}

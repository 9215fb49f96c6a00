/*
 * Browser view model for OIDC pages: it keeps the URL it was created with, reports the Oidc view
 * kind and picks a localized window title from that URL. The user, scheduler, texts, restart and
 * external-site services are passed straight to the shared base class, which this type builds on.
 */
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Oidc.Browser;

internal sealed class OidcBrowserViewModel : AbstractBrowserViewModel, IOidcBrowserViewModel
{
    public string Title { get; }
    public override string Url { get; }
    public override ViewOpenedKind CurrentViewOpenedKind => ViewOpenedKind.Oidc;

    public OidcBrowserViewModel(string url,
                                ICurrentUser currentUser,
                                IHaveMainScheduler haveMainScheduler,
                                ICurrentTextsViewModel currentTextsViewModel,
                                IRestart restart,
                                IDisplayExternalSites displayExternalSites) : base(currentUser,
                                                                                   haveMainScheduler,
                                                                                   currentTextsViewModel,
                                                                                   restart,
                                                                                   displayExternalSites)
    {
        Url = url;
        // Any URL containing the case-sensitive substring "logout" anywhere, query included, gets
        // the logout label, and every other URL gets the login label. The title is read once here
        // and is not refreshed if the current texts change later.
        Title = url.Contains("logout") ? currentTextsViewModel.CurrentTexts.logout_button : currentTextsViewModel.CurrentTexts.login_button;
    }

    /// <summary>
    /// This class holds no resources of its own to release.
    /// </summary>
    protected override void OnDispose()
    {

    }
}

/*
 * Runs the OIDC client's browser step on the main scheduler. Each call builds a fresh
 * OidcBrowserDisplay from the factory, and that display's BrowserResult becomes the result of the
 * returned task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Oidc.Browser;
using DeepL.Views.Helper;
using IdentityModel.OidcClient.Browser;

namespace DeepL.Views.Oidc.Browser;

internal sealed class DisplayOidcBrowser : IOidcBrowserView, IContainerInstance
{
    /// <summary>
    /// Lazy, so the scheduler provider is resolved on the first InvokeAsync rather than when this
    /// instance is built.
    /// </summary>
    private readonly Lazy<IHaveMainScheduler> haveMainScheduler;
    private readonly Func<OidcBrowserDisplay> oidcBrowserDisplayFactory;

    public DisplayOidcBrowser(Lazy<IHaveMainScheduler> haveMainScheduler, Func<OidcBrowserDisplay> oidcBrowserDisplayFactory)
    {
        this.haveMainScheduler = haveMainScheduler;
        this.oidcBrowserDisplayFactory = oidcBrowserDisplayFactory;
    }

    /// <inheritdoc />
    public Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
    {
        return haveMainScheduler.Value.MainScheduler.ScheduleAsync(() =>
            oidcBrowserDisplayFactory().InvokeAsync(options, cancellationToken));
    }
}

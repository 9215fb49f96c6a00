/*
 * Shows the OIDC login window as a modal dialog and turns its outcome into a BrowserResult for the
 * OIDC client. A view model is built from the start URL, then the window from that view model and
 * the options. The window's BrowserResult is read once the dialog returns. Any exception in these
 * steps becomes an UnknownError result instead of a faulted task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Oidc.Browser;
using DeepL.Views.Helper;
using IdentityModel.OidcClient.Browser;

namespace DeepL.Views.Oidc.Browser;

internal sealed class OidcBrowserDisplay : ITransientScopeRoot
{
    private readonly Func<string, IOidcBrowserViewModel> viewModelFactory;
    private readonly Func<IOidcBrowserViewModel, BrowserOptions, OidcView> oidcViewFactory;
    /// <summary>
    /// Disposed when the login window closes, which ends the scope this display was created in.
    /// </summary>
    private readonly IDisposable scopeRootDisposable;
    private readonly ILogger logger;

    public OidcBrowserDisplay(
        Func<IOidcBrowserViewModel, BrowserOptions, OidcView> oidcViewFactory,
        Func<string, IOidcBrowserViewModel> viewModelFactory,
        ILogger logger,
        IDisposable scopeRootDisposable)
    {
        this.viewModelFactory = viewModelFactory;
        this.scopeRootDisposable = scopeRootDisposable;
        this.logger = logger;
        this.oidcViewFactory = oidcViewFactory;
    }

    public Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
    {
        try
        {
            var viewModel = viewModelFactory(options.StartUrl);
            var oidcLoginWindow = oidcViewFactory(viewModel, options);
            oidcLoginWindow.Closed += (_, _) => scopeRootDisposable.Dispose();

            // Cancelling asks the window to close, which ends ShowDialog and yields whatever
            // result the window holds at that point.
            cancellationToken.Register(() => oidcLoginWindow.TryClose());
            oidcLoginWindow.ShowDialog();

            return Task.FromResult(oidcLoginWindow.BrowserResult);
        }
        catch (Exception e)
        {
            logger.Error("Could not open oidc login window: {Exception}", e);
            var result = new BrowserResult
            {
                ResultType = BrowserResultType.UnknownError,
                Error = e.GetType().Name,
                ErrorDescription = e.Message
            };
            return Task.FromResult(result);
        }
    }
}

/*
 * Adapts a browser view to the OIDC client's browser interface by forwarding each invocation, with
 * its options and cancellation token, unchanged to that view.
 */
using DeepL.Models.Oidc;
using IdentityModel.OidcClient.Browser;
using System.Threading;
using System.Threading.Tasks;

namespace DeepL.ViewModels.Oidc.Browser;

internal sealed class OidcBrowserProxy(IOidcBrowserView browserView) : IOidcBrowser
{
    public Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
    {
        return browserView.InvokeAsync(options, cancellationToken);
    }
}

using System.Threading;
using System.Threading.Tasks;
using IdentityModel.OidcClient.Browser;

namespace DeepL.ViewModels.Oidc.Browser;

// The internal browser window of a sign-in: shows the authorize (or end-session) page and returns once the
// redirect arrives or the window is closed.
public interface IOidcBrowserView
{
    Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default);
}

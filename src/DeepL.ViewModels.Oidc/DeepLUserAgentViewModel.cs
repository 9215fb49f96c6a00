/*
 * Exposes the two user-agent strings, one with and one without operating-system details, by
 * forwarding each property read to the injected IDeepLUserAgent.
 */
using DeepL.Models.Oidc.Api;

namespace DeepL.ViewModels.Oidc;

internal class DeepLUserAgentViewModel : IDeepLUserAgentViewModel
{
    private readonly IDeepLUserAgent deepLUserAgent;
    public string WithOs => deepLUserAgent.WithOs;
    public string WithoutOs => deepLUserAgent.WithoutOs;

    public DeepLUserAgentViewModel(IDeepLUserAgent deepLUserAgent)
    {
        this.deepLUserAgent = deepLUserAgent;
    }
}

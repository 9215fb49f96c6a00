/*
 * Message handler that sets the Authorization header on each request before passing it to the
 * inner handler.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.DI;

namespace DeepL.Rpc.Interceptors;

// Sends the signed-in user's access token (renewed when it expires) as bearer token; anonymous requests go without.
internal sealed class HttpClientAccessTokenDelegate : DelegatingHandler, ITransient
{
    private readonly ICurrentIdentity currentIdentity;

    public HttpClientAccessTokenDelegate(HttpMessageHandler innerHandler, ICurrentIdentity currentIdentity)
        : base(innerHandler)
    {
        this.currentIdentity = currentIdentity;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // Fetched on every send instead of being cached here, so a token that changed between
        // requests is used. The request's cancellation token also cancels this wait.
        var accessToken = await currentIdentity.GetOrRefreshAccessTokenAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
        // An empty token leaves any Authorization header already on the request untouched.
        if (!accessToken.IsEmpty())
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken.Token);
        }

        return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
    }
}

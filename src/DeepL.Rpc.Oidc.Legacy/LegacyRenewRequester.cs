/*
 * Renews tokens through a custom "legacy_session" grant. It builds a token request from the
 * OidcClient's options, adds the stored refresh token plus its identity token as "id_token", posts
 * it to the provider's token endpoint and converts the TokenResponse into a RenewResult. Error
 * responses keep the provider's error description and map the error code onto RenewError.
 * Exceptions while building or sending become error responses instead of propagating, while
 * cancellation is rethrown to the caller.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel;
using IdentityModel.Client;
using IdentityModel.OidcClient;
using Microsoft.IdentityModel.JsonWebTokens;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

namespace DeepL.Rpc.Oidc.Legacy;

[InjectionConfiguration(InjectionScope.RootDependency)]
internal sealed class LegacyRenewRequester : ILegacyRenewRequester
{
    public required ILogger Logger { get; init; }

    public async Task<RenewResult> RequestRefreshTokenAsync(
        RefreshToken refreshToken,
        string scope,
        OidcClient oidcClient,
        CancellationToken cancellationToken = default)
    {
        Logger.Info("Start legacy refresh token");
        
        var response = await SendRefreshTokenRequest(refreshToken, scope, oidcClient, cancellationToken);

        // Error may be null on both paths; it is logged as empty text.
        Logger.Info("Legacy refresh token finished (isError={IsError}, error={Text})", response.IsError, response.Error ?? string.Empty);
        if (response.IsError)
        {
            // On error the result carries no tokens. A null error code falls to the switch default
            // and maps to RenewError.Other.
            return new RenewResult
            {
                Error = MapRenewError(response.Error),
                ErrorText = response.ErrorDescription ?? string.Empty,
            };
        }

        // Expiry is computed from the local clock after the response arrives: for example,
        // ExpiresIn 3600 gives now plus one hour.
        return new RenewResult
        {
            AccessToken = response.AccessToken,
            AccessTokenExpiration = DateTimeOffset.Now.AddSeconds(response.ExpiresIn),
            Error = RenewError.None,
            ErrorText = string.Empty,
            NewRefreshToken = response.RefreshToken,
            NewIdentityToken = response.IdentityToken,
        };
    }

    private static async Task<TokenResponse> SendRefreshTokenRequest(
        RefreshToken refreshToken,
        string scope,
        OidcClient oidcClient,
        CancellationToken cancellationToken)
    {
        try
        {
            // Client credentials are copied from the options so that Prepare can attach them in
            // the configured ClientCredentialStyle. The identity token is sent as an extra
            // "id_token" form parameter.
            var request = new RefreshTokenRequest
            {
                Address = oidcClient.Options.ProviderInformation.TokenEndpoint,
                ClientId = oidcClient.Options.ClientId,
                ClientSecret = oidcClient.Options.ClientSecret,
                ClientAssertion = oidcClient.Options.ClientAssertion,
                ClientCredentialStyle = oidcClient.Options.TokenClientCredentialStyle,
                RefreshToken = refreshToken.Token,
                Parameters =
                {
                    { "id_token", refreshToken.IdentityToken },
                },
                Scope = scope,  
            };

            // The grant type, refresh token and scope are added to Parameters by hand because this
            // is not the standard refresh_token grant. AddOptional leaves the scope out when it is
            // empty.
            request.Parameters.AddRequired(OidcConstants.TokenRequest.GrantType, "legacy_session");
            request.Parameters.AddRequired(OidcConstants.TokenRequest.RefreshToken, request.RefreshToken);
            request.Parameters.AddOptional(OidcConstants.AuthorizeRequest.Scope, request.Scope);
            foreach (var resource in request.Resource)
            {
                // Passing true allows a duplicate key, so each resource is sent as its own
                // "resource" parameter.
                request.Parameters.AddRequired(OidcConstants.AuthorizeRequest.Resource, resource, true);
            }

            request.Prepare();
            // Set after Prepare, so the request goes out as a POST whatever Prepare leaves in
            // Method.
            request.Method = HttpMethod.Post;

            var client = CreateClient(oidcClient.Options);
            var httpResponse = await client.SendAsync(request, cancellationToken); 
            // Builds the TokenResponse from the HTTP response, error bodies included, so a
            // non-success status shows up through IsError rather than as an exception.
            return await ProtocolResponse.FromHttpResponseAsync<TokenResponse>(httpResponse);
        }
        catch (OperationCanceledException)
        {
            throw;
        }
        catch (Exception exc)
        {
            // Any other exception, such as a network failure, becomes a TokenResponse with IsError
            // set, so the caller handles it like a provider error.
            return ProtocolResponse.FromException<TokenResponse>(exc);
        }
    }

    private static RenewError MapRenewError(string error)
    {
        // The three OAuth codes that reject the refresh map to NoAccess, and "UserCancel" maps to
        // UserCancelled. Any other code, null included, maps to Other.
        return error switch
        {
            "access_denied" => RenewError.NoAccess,
            "invalid_grant" => RenewError.NoAccess,
            "expired_token" => RenewError.NoAccess,
            "UserCancel" => RenewError.UserCancelled,
            _ => RenewError.Other,
        };
    }

    private static HttpClient CreateClient(OidcClientOptions options)
    {
        // A configured factory takes precedence. Otherwise a new client is built on the
        // backchannel handler if one is set, and the backchannel timeout is applied only in this
        // branch.
        if (options.HttpClientFactory is not null)
        {
            return options.HttpClientFactory(options);
        }
        else
        {
            var client = options.BackchannelHandler is not null
                ? new HttpClient(options.BackchannelHandler)
                : new HttpClient();
            client.Timeout = options.BackchannelTimeout;
            return client;
        }
    }
}

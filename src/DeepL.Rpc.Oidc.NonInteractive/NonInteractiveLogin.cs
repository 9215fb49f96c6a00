/*
 * Signs a user in with the resource owner password grant against the token endpoint from an
 * OidcClient's options, then reads the identity token to fill in the account id, name and email.
 * Provider errors are mapped onto AuthorizationError and keep the provider's description, while an
 * unreadable identity token gives Other. Any exception, cancellation included, is returned as an
 * Other result carrying the full exception text rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using IdentityModel.Client;
using IdentityModel.OidcClient;
using Microsoft.IdentityModel.JsonWebTokens;
using DeepL.Models.Oidc;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;

namespace DeepL.Rpc.Oidc.NonInteractive;

[InjectionConfiguration(InjectionScope.RootDependency)]
internal sealed class NonInteractiveLogin : INonInteractiveLogin
{
    public async Task<AuthorizationResult> LoginAsync(
        OidcClient oidcClient,
        string username,
        System.Security.SecureString password,
        CancellationToken cancellationToken = default)
    {
        try
        {
            var client = CreateClient(oidcClient.Options);

            // Only the client id is sent, without a client secret, and the scope comes from the
            // client options.
            var request = new PasswordTokenRequest
            {
                Address = oidcClient.Options.ProviderInformation.TokenEndpoint,
                ClientId = oidcClient.Options.ClientId,
                UserName = username,
                Password = password.ToUnsecureString(),
                Scope = oidcClient.Options.Scope,
            };

            var token = await client.RequestPasswordTokenAsync(request, cancellationToken);
            
            if (token.IsError)
            {
                var errorResult = new AuthorizationResult();
                // A null error code gives Other; in both cases the description defaults to empty.
                if (token.Error is not null)
                {
                    errorResult = errorResult with { Error = MapLoginError(token.Error) };
                }
                else
                {
                    errorResult = errorResult with { Error = AuthorizationError.Other };
                }
                errorResult = errorResult with { ErrorText = token.ErrorDescription ?? string.Empty };

                return errorResult;
            }

            var handler = new JsonWebTokenHandler();
            // A missing or malformed identity token stops the login, even though an access token
            // was issued.
            if (!handler.CanReadToken(token.IdentityToken))
            {
                return new AuthorizationResult
                {
                    Error = AuthorizationError.Other,
                    ErrorText = "Cannot read identity token",
                };
            }

            var idToken = handler.ReadJsonWebToken(token.IdentityToken);
            // The "sub" claim must parse as a Guid. Any other value, or a missing claim, leaves
            // AccountId as Guid.Empty instead of failing the login.
            var accountIdRaw = GetClaimValueOrEmpty(idToken.Claims, "sub");
            var success = new AuthorizationResult
            {
                AccessToken = token.AccessToken ?? string.Empty,
                AccessTokenExpiration = DateTimeOffset.Now.AddSeconds(token.ExpiresIn),
                IdentityToken = token.IdentityToken ?? string.Empty,
                RefreshToken = token.RefreshToken ?? string.Empty,
                AccountId = Guid.TryParse(accountIdRaw, out var parsedAccountId)
                    ? parsedAccountId
                    : Guid.Empty,
                UserName = GetClaimValueOrEmpty(idToken.Claims, "name"),
                UserEmail = GetClaimValueOrEmpty(idToken.Claims, "email"),
                Error = AuthorizationError.None,
                ErrorText = string.Empty,
            };

            return success;
        }
        catch (Exception ex)
        {
            return new AuthorizationResult
            {
                Error = AuthorizationError.Other,
                ErrorText = ex.ToString(),
            };
        }
    }

    private static string GetClaimValueOrEmpty(IEnumerable<System.Security.Claims.Claim> claims, string claimType)
    {
        // Compares claim types with ordinal, case-sensitive equality and takes the first match; a
        // missing claim gives an empty string.
        return claims.FirstOrDefault(c => c.Type.Equals(claimType))?.Value ?? string.Empty;
    }

    private static HttpClient CreateClient(OidcClientOptions options)
    {
        // The options' factory wins. Otherwise a new client uses the backchannel handler if one is
        // set and gets the backchannel timeout.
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

    private static AuthorizationError MapLoginError(string error)
    {
        // The three OAuth codes that reject the grant all count as invalid credentials, and
        // "UserCancel" maps to UserCancelled. Any other code is Other.
        return error switch
        {
            "access_denied" => AuthorizationError.InvalidCredentials,
            "invalid_grant" => AuthorizationError.InvalidCredentials,
            "expired_token" => AuthorizationError.InvalidCredentials,
            "UserCancel" => AuthorizationError.UserCancelled,
            _ => AuthorizationError.Other,
        };
    }
}

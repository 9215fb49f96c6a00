/*
 * Contract for renewing tokens from a refresh token and scope through a given OIDC client.
 */
namespace DeepL.Rpc.Oidc.Legacy;

using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;

internal interface ILegacyRenewRequester
{
    Task<RenewResult> RequestRefreshTokenAsync(RefreshToken refreshToken, string scope, IdentityModel.OidcClient.OidcClient oidcClient, CancellationToken cancellationToken = default);
}

/*
 * Builds a User from one of three sources: an existing user, a login result, or a pair of tokens.
 * Each path fetches fresh features from the account service and copies the identity fields from
 * its source. Both service properties are required and must be set when the builder is created.
 */
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.DI;

namespace DeepL.Models.Oidc;

#nullable enable

internal sealed class UserBuilder : IContainerInstance {
    public required IAccountRpcService AccountRpcService { get; init; }
    public required IOidcService OidcService { get; init; }

    public async Task<IUser> FromUserAsync(IUser currentUser, CancellationToken cancellationToken) {
        // Refreshing an existing user waits at most 15 seconds, shorter than the 3 minutes allowed
        // after a login or when building from tokens.
        var userFeatures = await AccountRpcService.GetUserFeaturesAsync(TimeSpan.FromSeconds(15), cancellationToken);
        return new User(
            currentUser.UserId,
            currentUser.OrganisationId,
            currentUser.EMail,
            currentUser.Name,
            userFeatures,
            currentUser.AssignedCell);
    }

    public async Task<IUser> FromLoginResultAsync(
        AuthorizationResult authorizationResult,
        CancellationToken cancellationToken) {
        var userFeatures = await AccountRpcService.GetUserFeaturesAsync(TimeSpan.FromMinutes(3), cancellationToken);
        return new User(
            authorizationResult.AccountId,
            authorizationResult.OrganisationId,
            authorizationResult.UserEmail,
            authorizationResult.UserName,
            userFeatures,
            authorizationResult.AssignedCell);
    }

    public async Task<IUser>
        FromTokensAsync(AccessToken accessToken, RefreshToken refreshToken, CancellationToken cancellationToken) {
        var accountId = OidcService.GetRefreshTokenData(refreshToken, "sub");
        // The subject claim is the only one that must exist, and a missing one aborts with
        // UserDataRefreshException before any feature fetch.
        if (accountId == null) {
            throw new UserDataRefreshException("Could not get account id from refresh token");
        }

        // A subject that is not a GUID still yields a user, with Guid.Empty as its id.
        var userId = Guid.TryParse(accountId, out var userIdGuid) ? userIdGuid : Guid.Empty;

        // Other missing claims become empty strings rather than causing a failure.
        var organisationId = OidcService.GetAccessTokenData(accessToken, "organizationId") ?? string.Empty;

        var userEMail = OidcService.GetRefreshTokenData(refreshToken, "email") ?? string.Empty;

        var userName = OidcService.GetRefreshTokenData(refreshToken, "name") ?? string.Empty;

        var userFeatures =
            await AccountRpcService.GetUserFeaturesAsync(TimeSpan.FromMinutes(3), cancellationToken);

        var assignedCell = OidcService.GetAccessTokenData(accessToken, "assignedCell") ?? string.Empty;

        return new User(userId, organisationId, userEMail, userName, userFeatures, assignedCell);
    }
}

/// <summary>
/// Prefixes each message with a fixed failure text, giving for example "User data refresh failed:
/// Could not get account id from refresh token".
/// </summary>
internal class UserDataRefreshException : Exception {
    public UserDataRefreshException() : base("User data refresh failed") { }
    public UserDataRefreshException(Exception innerException) : base("User data refresh failed", innerException) { }
    public UserDataRefreshException(string message) : base($"User data refresh failed: {message}") { }
}

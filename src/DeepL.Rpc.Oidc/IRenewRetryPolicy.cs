namespace DeepL.Rpc.Oidc;

using IdentityModel.OidcClient.Results;

/// <summary>
/// The action may run once per attempt, so calling it repeatedly must be acceptable.
/// </summary>
internal interface IRenewRetryPolicy
{
    /// <summary>
    ///     Executed the action to renew the access token and uses retries for transient errors
    /// </summary>
    /// <param name="refreshTokenAction">The action that will call the refresh token endpoint</param>
    /// <returns>The renew result</returns>
    Task<RefreshTokenResult> ExecuteRenewAsync(Func<Task<RefreshTokenResult>> refreshTokenAction);
}

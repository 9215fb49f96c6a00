namespace DeepL.Rpc.Oidc.Legacy;

using DeepL.Models.Oidc;

/// <summary>
/// Legacy counterpart of IRenewRetryPolicy, working on RenewResult instead of RefreshTokenResult.
/// </summary>
internal interface IRenewLegacyRetryPolicy
{
    /// <summary>
    ///     Executed the action to renew the access token and uses retries for transient errors
    /// </summary>
    /// <param name="refreshTokenAction">The action that will call the refresh token endpoint</param>
    /// <returns>The renew result</returns>
    Task<RenewResult> ExecuteRenewAsync(Func<Task<RenewResult>> refreshTokenAction);
}

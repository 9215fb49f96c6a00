/*
 * Turns the outcome of a policy-wrapped token refresh into a RenewResult. Success copies the new
 * access, refresh and identity tokens. An error result or a caught exception is first checked for
 * transient markers. A transient one returns the caller's current token and expiry, while any
 * other is mapped to a lasting error with its text. An open circuit counts as transient without
 * being checked.
 */
namespace DeepL.Rpc.Oidc;

using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using IdentityModel.OidcClient.Results;
using Polly.CircuitBreaker;

// Renews the access token through the refresh token grant, with the retries and circuit breaker of IRenewRetryPolicy.
// A transient failure keeps the current access token (RenewError.TransientError).
internal sealed class RenewTokenHandler : IRenewTokenHandler, IContainerInstance
{
    private readonly IRenewRetryPolicy renewRetryPolicy;
    private readonly ILogger logger;
    private readonly ITransientRenewErrorChecker transientRenewErrorChecker;

    public RenewTokenHandler(
        ILogger logger,
        Func<Func<int, TimeSpan>, TimeSpan, IRenewRetryPolicy> renewRetryPolicyFactory,
        ITransientRenewErrorChecker transientRenewErrorChecker)
    {
        this.logger = logger;
        this.transientRenewErrorChecker = transientRenewErrorChecker;
        // Retry delay doubles from two seconds: try 1 waits 2 s, try 2 waits 4 s and try 3 waits 8
        // s. The second argument is drawn once per handler from 20 to 39 seconds, seeded from a
        // new GUID's hash.
        renewRetryPolicy = renewRetryPolicyFactory(
            tryCount => TimeSpan.FromSeconds(2.0 * Math.Pow(2, tryCount - 1)),
            TimeSpan.FromSeconds(new Random(Guid.NewGuid().GetHashCode()).Next(20, 40)));
    }

    public async Task<RenewResult> RenewAsync(AccessToken currentAccessToken, Func<Task<RefreshTokenResult>> refreshTokenAction)
    {
        try
        {
            logger.Info("OIDC renew started");
            var refreshTokenResult = await renewRetryPolicy.ExecuteRenewAsync(refreshTokenAction);
            logger.Info("OIDC renew finished (isSuccess={Success}, error={Error})", !refreshTokenResult.IsError, refreshTokenResult.Error);

            if (!refreshTokenResult.IsError)
            {
                return new RenewResult
                {
                    AccessToken = refreshTokenResult.AccessToken,
                    AccessTokenExpiration = refreshTokenResult.AccessTokenExpiration,
                    NewRefreshToken = refreshTokenResult.RefreshToken,
                    NewIdentityToken = refreshTokenResult.IdentityToken,
                    Error = RenewError.None
                };
            }

            // Example: an ErrorDescription containing "Service Unavailable" keeps the current
            // token. An error of "invalid_grant" becomes NoAccess, with its description, or an
            // empty string, as ErrorText.
            return transientRenewErrorChecker.IsTransientRenewError(refreshTokenResult)
                ? BuildTransientRenewResult(currentAccessToken)
                : new RenewResult
                {
                    Error = MapRenewError(refreshTokenResult.Error),
                    ErrorText = refreshTokenResult.ErrorDescription ?? string.Empty
                };
        }
        catch (BrokenCircuitException)
        {
            // An open circuit is treated like a transient failure, so the current token is kept.
            logger.Warning("OIDC renew skipped due to broken circuit");
            return BuildTransientRenewResult(currentAccessToken);
        }
        catch (Exception ex)
        {
            logger.Warning("OIDC renew failed due to exception: {Exception}", ex);
            // A non-transient exception becomes Other, with ErrorText formed as the exception type
            // name, a colon and the message.
            return transientRenewErrorChecker.IsTransientRenewException(ex)
                ? BuildTransientRenewResult(currentAccessToken)
                : new RenewResult
                {
                    Error = RenewError.Other,
                    ErrorText = $"{ex.GetType().Name}: {ex.Message}"
                };
        }
    }

    /// <summary>
    /// NewRefreshToken, NewIdentityToken and ErrorText are left unset.
    /// </summary>
    private static RenewResult BuildTransientRenewResult(AccessToken currentAccessToken)
    {
        return new RenewResult
        {
            AccessToken = currentAccessToken.Token,
            AccessTokenExpiration = currentAccessToken.ExpiresAt,
            Error = RenewError.TransientError
        };
    }

    private static RenewError MapRenewError(string error)
    {
        // Matching is exact and case-sensitive; any other code, including null, maps to Other.
        return error switch
        {
            "access_denied" or "invalid_grant" or "expired_token" => RenewError.NoAccess,
            "UserCancel" => RenewError.UserCancelled,
            _ => RenewError.Other
        };
    }
}

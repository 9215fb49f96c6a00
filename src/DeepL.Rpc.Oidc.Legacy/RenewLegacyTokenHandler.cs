/*
 * Runs a renew action through the legacy retry policy and reshapes the outcome so that transient
 * failures keep the current access token. A transient error result, an open circuit or a transient
 * exception returns the old token and expiry tagged TransientError. Any other exception returns an
 * empty token with RenewError.Other, and every other result passes through unchanged.
 */
using System;
using System.Threading.Tasks;
using Polly.CircuitBreaker;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

namespace DeepL.Rpc.Oidc.Legacy;

[InjectionConfiguration(InjectionScope.RootDependency)]
internal sealed class RenewLegacyTokenHandler : IRenewLegacyTokenHandler
{
    private readonly IRenewLegacyRetryPolicy renewLegacyRetryPolicy;
    private readonly ILogger logger;
    private readonly ITransientRenewErrorChecker transientRenewErrorChecker;

    public RenewLegacyTokenHandler(
        ILogger logger,
        Func<Func<int, TimeSpan>, TimeSpan, IRenewLegacyRetryPolicy> renewRetryPolicyFactory,
        ITransientRenewErrorChecker transientRenewErrorChecker)
    {
        this.logger = logger;
        this.transientRenewErrorChecker = transientRenewErrorChecker;
        // Retry waits double from 2 seconds: tries 1, 2 and 3 wait 2, 4 and 8 seconds. The break
        // duration is picked once per instance as a whole number of seconds from 20 to 39, using a
        // generator seeded from a fresh Guid so that separate instances are unlikely to share it.
        this.renewLegacyRetryPolicy = renewRetryPolicyFactory(
            tryCount => TimeSpan.FromSeconds(2.0 * Math.Pow(2, tryCount - 1)),
            TimeSpan.FromSeconds(new Random(Guid.NewGuid().GetHashCode()).Next(20, 40)));
    }

    public async Task<RenewResult> RenewAsync(AccessToken currentAccessToken, Func<Task<RenewResult>> refreshTokenAction)
    {
        try
        {
            logger.Info("OIDC renew (legacy) started");
            var renewResult = await renewLegacyRetryPolicy.ExecuteRenewAsync(refreshTokenAction);

            logger.Info("OIDC renew (legacy) finished (isSuccess={Success}, error={Error})", !renewResult.IsError, renewResult.Error);
            // A result still transient after all retries keeps the old token, so the caller can go
            // on using it.
            return (renewResult.IsError && transientRenewErrorChecker.IsTransientRenewError(renewResult))
                ? BuildTransientRenewResult(currentAccessToken)
                : renewResult;
        }
        catch (BrokenCircuitException)
        {
            logger.Warning("OIDC renew (legacy) skipped due to broken circut");
            return BuildTransientRenewResult(currentAccessToken);
        }
        catch (Exception ex)
        {
            logger.Warning("OIDC renew (legacy) failed due to exception: {Exception}", ex);
            return transientRenewErrorChecker.IsTransientRenewException(ex)
                ? BuildTransientRenewResult(currentAccessToken)
                : BuildExceptionRenewResult(ex);
        }
    }

    /// <summary>
    /// Reuses the old token and its expiry, marked TransientError, so the caller keeps a working
    /// token instead of losing it.
    /// </summary>
    private static RenewResult BuildTransientRenewResult(AccessToken oldAccessToken)
    {
        return new RenewResult
        {
            AccessToken = oldAccessToken.Token,
            AccessTokenExpiration = oldAccessToken.ExpiresAt,
            Error = RenewError.TransientError,
            ErrorText = string.Empty,
        };
    }

    private static RenewResult BuildExceptionRenewResult(Exception exception)
    {
        return new RenewResult
        {
            AccessToken = string.Empty,
            AccessTokenExpiration = DateTimeOffset.MinValue,
            Error = RenewError.Other,
            ErrorText = $"{exception.GetType().Name}: {exception.Message}",
        };
    }
}

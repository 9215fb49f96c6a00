/*
 * Sends token refresh calls through a Polly pipeline in which a circuit breaker wraps a retry
 * policy. The injected checker decides which thrown exceptions and which error results count as
 * transient. A transient failure is retried up to three times, with waits from the injected
 * provider. If the last attempt still fails transiently, the breaker opens for the configured
 * duration, and calls made in that window throw a broken-circuit exception without running the
 * action. Non-transient errors, and successful results, pass straight back to the caller.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using IdentityModel.OidcClient.Results;
using Polly;
using Polly.CircuitBreaker;
using Polly.Retry;

namespace DeepL.Rpc.Oidc;

internal sealed class RenewRetryPolicy : IRenewRetryPolicy, IContainerInstance
{
    /// <summary>
    /// Three retries means at most four attempts per execution.
    /// </summary>
    private const int maxRenewRetries = 3;

    private readonly AsyncPolicy<RefreshTokenResult> renewRetryPolicy;
    private readonly ILogger logger;
    private readonly ITransientRenewErrorChecker transientRenewErrorChecker;

    public RenewRetryPolicy(Func<int, TimeSpan> sleepDurationProvider,
        TimeSpan circuitBreakerBreakDuration, ILogger logger, ITransientRenewErrorChecker transientRenewErrorChecker)
    {
        this.logger = logger;
        this.transientRenewErrorChecker = transientRenewErrorChecker;
        renewRetryPolicy = CreateRenewRetryPolicy(circuitBreakerBreakDuration, sleepDurationProvider);
    }

    private AsyncPolicy<RefreshTokenResult> CreateRenewRetryPolicy(TimeSpan circuitBreakerBreakDuration,
        Func<int, TimeSpan> sleepDurationProvider)
    {
        // The breaker is the outer policy, so it sees only the outcome left after all retries have
        // run, not each separate attempt.
        return CreateCircutBreakerPolicy(circuitBreakerBreakDuration)
            .WrapAsync(CreateRetryPolicy(sleepDurationProvider));
    }

    private AsyncRetryPolicy<RefreshTokenResult> CreateRetryPolicy(Func<int, TimeSpan> sleepDurationProvider)
    {
        return Policy
            .Handle<Exception>(ex => transientRenewErrorChecker.IsTransientRenewException(ex))
            .OrResult<RefreshTokenResult>(result =>
                result.IsError && transientRenewErrorChecker.IsTransientRenewError(result))
            .WaitAndRetryAsync(maxRenewRetries,
                (tryCount, _, _) =>
                    sleepDurationProvider(tryCount),
                onRetryAsync:
                (lastResult, waitTime, tryCount, _) =>
                {
                    logger.Info(
                        "renew oidc token failed. Retrying after {WaitTime} seconds. (Try {TryCount} of {MaxTries}). Last result: {Result}",
                        waitTime.TotalSeconds, tryCount,
                        maxRenewRetries,
                        RefreshRetryResultToString(lastResult));
                    return Task.CompletedTask;
                });
    }

    /// <summary>
    /// Used only for the retry log. An exception is preferred, then the result's error fields, and
    /// an empty string if both are missing.
    /// </summary>
    private static string RefreshRetryResultToString(DelegateResult<RefreshTokenResult> lastResult)
    {
        if (lastResult.Exception != null)
        {
            return lastResult.Exception.ToString();
        }

        var refreshTokenResult = lastResult.Result;
        if (refreshTokenResult != null)
        {
            return
                $"RefreshTokenResult( isError={refreshTokenResult.IsError}, error={refreshTokenResult.Error}, errorDesc={refreshTokenResult.ErrorDescription})";
        }

        return string.Empty;
    }

    private AsyncCircuitBreakerPolicy<RefreshTokenResult> CreateCircutBreakerPolicy(TimeSpan circuitBreakerBreakDuration)
    {
        return Policy
            .HandleResult<RefreshTokenResult>(result =>
                result.IsError && transientRenewErrorChecker.IsTransientRenewError(result))
            .Or<Exception>(ex => transientRenewErrorChecker.IsTransientRenewException(ex))
            .CircuitBreakerAsync(1, circuitBreakerBreakDuration,
                onBreak: (_, timeSpan) =>
                {
                    logger.Info($"Renewing access token suspended for {timeSpan.TotalSeconds} seconds");
                },
                () => { logger.Info("Renewing access token reset."); });
    }


    /// <summary>
    /// The action runs once per attempt, so it must start a fresh refresh request each time it is
    /// invoked.
    /// </summary>
    public async Task<RefreshTokenResult> ExecuteRenewAsync(Func<Task<RefreshTokenResult>> refreshTokenAction)
    {
        return await renewRetryPolicy.ExecuteAsync(() => refreshTokenAction());
    }
}

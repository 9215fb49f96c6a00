/*
 * Wraps token renewal in a Polly pipeline: an outer circuit breaker around an inner retry policy,
 * both using the same transient checks from ITransientRenewErrorChecker. A failing call is retried
 * up to three times, waiting as long as the injected sleepDurationProvider says. If the call still
 * ends transient, the breaker counts that single outcome and opens for
 * circuitBreakerBreakDuration. While it is open, ExecuteRenewAsync throws BrokenCircuitException
 * without running the action.
 */
using System;
using System.Threading.Tasks;
using Polly;
using Polly.CircuitBreaker;
using Polly.Retry;
using DeepL.Models.Oidc;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

namespace DeepL.Rpc.Oidc.Legacy;

[InjectionConfiguration(InjectionScope.RootDependency)]
internal sealed class RenewLegacyRetryPolicy : IRenewLegacyRetryPolicy
{
    private const int maxRenewRetries = 3;

    /// <summary>
    /// Built once in the constructor, so the breaker state is shared by every ExecuteRenewAsync
    /// call on this instance.
    /// </summary>
    private readonly AsyncPolicy<RenewResult> renewRetryPolicy;
    private readonly ILogger logger;
    private readonly ITransientRenewErrorChecker transientRenewErrorChecker;

    public RenewLegacyRetryPolicy(
        Func<int, TimeSpan> sleepDurationProvider,
        TimeSpan circuitBreakerBreakDuration,
        ILogger logger,
        ITransientRenewErrorChecker transientRenewErrorChecker)
    {
        this.logger = logger;
        this.transientRenewErrorChecker = transientRenewErrorChecker;
        this.renewRetryPolicy = CreateRenewRetryPolicy(circuitBreakerBreakDuration, sleepDurationProvider);
    }

    public async Task<RenewResult> ExecuteRenewAsync(Func<Task<RenewResult>> refreshTokenAction)
    {
        return await renewRetryPolicy.ExecuteAsync(refreshTokenAction);
    }

    private AsyncPolicy<RenewResult> CreateRenewRetryPolicy(TimeSpan circuitBreakerBreakDuration, Func<int, TimeSpan> sleepDurationProvider)
    {
        // The breaker is the outer policy, so it sees only the outcome left after all retries, not
        // each attempt.
        return CreateCircutBreakerPolicy(circuitBreakerBreakDuration)
            .WrapAsync(CreateRetryPolicy(sleepDurationProvider));
    }

    private AsyncRetryPolicy<RenewResult> CreateRetryPolicy(Func<int, TimeSpan> sleepDurationProvider)
    {
        // Both transient exceptions and transient error results are retried. A non-transient
        // exception propagates at once, and a non-transient error result is returned at once.
        return Policy.Handle<Exception>(ex => transientRenewErrorChecker.IsTransientRenewException(ex))
            .OrResult<RenewResult>(result => result.IsError && transientRenewErrorChecker.IsTransientRenewError(result))
            .WaitAndRetryAsync(
                maxRenewRetries,
                (tryCount, _, _) => sleepDurationProvider(tryCount),
                (lastResult, waitTime, tryCount, _) =>
                {
                    logger.Info("renew oidc token (legacy) failed. Retrying after {WaitTime} seconds. (Try {TryCount} of {MaxTries}). Last result: {Result}",
                        waitTime.TotalSeconds,
                        tryCount,
                        maxRenewRetries,
                        RefreshRetryResultToString(lastResult));
                    return Task.CompletedTask;
                });
    }

    /// <summary>
    /// Formats the retry cause for the log: the exception text when one was thrown, otherwise the
    /// result's error fields, or an empty string when neither is set.
    /// </summary>
    private static string RefreshRetryResultToString(DelegateResult<RenewResult> lastResult)
    {
        if (lastResult.Exception is not null)
        {
            return lastResult.Exception.ToString();
        }
        else if (lastResult.Result is { } refreshResult)
        {
            return $"RenewResult( isError={refreshResult.IsError}, error={refreshResult.Error}, errorDesc={refreshResult.ErrorText})";
        }
        else
        {
            return string.Empty;
        }
    }

    private AsyncCircuitBreakerPolicy<RenewResult> CreateCircutBreakerPolicy(TimeSpan circuitBreakerBreakDuration)
    {
        return Policy
            .HandleResult<RenewResult>(result => result.IsError && transientRenewErrorChecker.IsTransientRenewError(result))
            .Or<Exception>(ex => transientRenewErrorChecker.IsTransientRenewException(ex))
            .CircuitBreakerAsync(
                handledEventsAllowedBeforeBreaking: 1,
                durationOfBreak: circuitBreakerBreakDuration,
                onBreak: (_, timeSpan) => logger.Info($"Renewing access token (legacy) suspended for {timeSpan.TotalSeconds} seconds"),
                onReset: () => logger.Info("Renewing access token (legacy) reset."));
    }
}

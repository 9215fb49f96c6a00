/*
 * Wraps a statistics push in a Polly retry policy that is built once and shared by every
 * ExecuteAsync call, logging a warning before each wait.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using Grpc.Core;
using Polly;
using Polly.Retry;

namespace DeepL.Rpc.Statistics.Resilience;

// Retries a statistics Push that failed for a passing reason (server unavailable, timeout, overload) 3 times,
// after 1, 2 and 4 seconds.
internal sealed class PushStatisticRetryPolicy : IContainerInstance
{
    /// <summary>
    /// Other status codes and errors that aren't an RpcException fail at once.
    /// </summary>
    private static readonly StatusCode[] TransientStatusCodes =
        [StatusCode.Unavailable, StatusCode.DeadlineExceeded, StatusCode.ResourceExhausted, StatusCode.Aborted];

    private readonly AsyncRetryPolicy policy;

    public PushStatisticRetryPolicy(ILogger logger)
    {
        policy = Policy
            .Handle<RpcException>(exception => TransientStatusCodes.Contains(exception.StatusCode))
            .WaitAndRetryAsync(3,
                retryAttempt => TimeSpan.FromSeconds(Math.Pow(2, retryAttempt - 1)),
                (exception, delay, retryAttempt, _) => logger.Warning(
                    "Pushing statistics failed ({Message}), retry {RetryAttempt} in {Delay}",
                    exception.Message, retryAttempt, delay));
    }

    /// <summary>
    /// push runs again on each attempt; after four failed tries the last exception reaches the
    /// caller.
    /// </summary>
    public Task ExecuteAsync(Func<Task> push) => policy.ExecuteAsync(push);
}

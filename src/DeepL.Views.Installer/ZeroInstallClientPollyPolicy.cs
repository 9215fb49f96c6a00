/*
 * Wraps Zero Install client calls in Polly wait-and-retry policies for sync and async callers.
 * Each call builds a fresh policy that catches a fixed set of transient exception types and waits
 * 1, 2, 4 and 8 seconds between attempts. It logs every retry and rethrows once the fourth retry
 * fails, so a call runs at most five times.
 */
using System;
using System.Threading.Tasks;
using DeepL.Utilities.Constants;
using DeepL.Utilities.Logging;
using Polly;
using ZeroInstall.Client;

namespace DeepL.Views.Installer;

internal interface IZeroInstallClientPollyPolicy
{
    void Action(Action action);
    Task ActionAsync(Func<Task> action);
    /// <summary>
    /// The interface's Func returns void, so the function's result is discarded; callers that need
    /// the value use FuncAsync.
    /// </summary>
    void Func<T>(Func<T> func);
    Task<T> FuncAsync<T>(Func<Task<T>> func);
}

internal class ZeroInstallClientPollyPolicy : IZeroInstallClientPollyPolicy
{
    private readonly ILogger logger;

    // we do not retry every time when there is a network issue when trying to download udates
    // yet we do retry a couple times (4 to be precise) with prolonged timeout
    private static readonly TimeSpan[] retryDelays = [TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(4), TimeSpan.FromSeconds(8)];

    public ZeroInstallClientPollyPolicy(ILogger logger)
    {
        this.logger = logger;
    }

    /// <summary>
    /// Temporary unavailability is expected and logged at Info without the exception. Other handled
    /// errors go to Warning, with the exception filling the {exception} placeholder that the
    /// doubled braces keep literal in the interpolated string.
    /// </summary>
    private void OnRetry(Exception exception, TimeSpan delay)
    {
        var message = exception is TemporarilyUnavailableException
                        ? $"[{nameof(ZeroInstallClientPollyPolicy)}] Zero Install is temporarily unavailable. Retrying in {delay}."
                        : $"[{nameof(ZeroInstallClientPollyPolicy)}] Zero Install returned a transient error. Retrying in {delay}. {{exception}}";

        if (exception is TemporarilyUnavailableException)
            logger.Info(message);
        else
            logger.Warning(message, exception);
    }

    /// <summary>
    /// Build up a Retry/Wait policy for <see cref="TemporarilyUnavailableException"/>, <see cref="System.IO.IOException"/> and <see cref="System.Net.WebException"/>.
    /// </summary>
    /// <returns>The Retry/Wait policy.</returns>
    private static PolicyBuilder HandleTransientErrors()
    {
        // Exceptions outside these types propagate from the first attempt, with no delay and no
        // retry.
        return
            Policy
               .Handle<TemporarilyUnavailableException>()
               .Or<System.IO.IOException>()
               .Or<System.Net.WebException>()
               .Or<System.IO.InvalidDataException>()
               .Or<UnauthorizedAccessException>();
    }

    private Policy RetryPolicy()
    {
        return HandleTransientErrors()
              .WaitAndRetry(sleepDurations: retryDelays,
                            onRetry: OnRetry);
    }

    public void Action(Action action)
    {
        RetryPolicy().Execute(action);
    }

    public void Func<T>(Func<T> func)
    {
        RetryPolicy().Execute(func);
    }

    private AsyncPolicy AsyncRetryPolicy()
    {
        return HandleTransientErrors()
              .WaitAndRetryAsync(sleepDurations: retryDelays,
                                 onRetry: OnRetry);
    }

    public Task ActionAsync(Func<Task> action)
    {
        return AsyncRetryPolicy().ExecuteAsync(action);
    }

    /// <summary>
    /// Returns the result of the first attempt that succeeds. If every attempt fails, the last
    /// handled exception surfaces from the returned task.
    /// </summary>
    public Task<T> FuncAsync<T>(Func<Task<T>> func)
    {
        return AsyncRetryPolicy().ExecuteAsync(func);
    }
}

/*
 * Lets a task run without being awaited but still observes its fault, which goes to the caller's
 * handler or to the trace.
 */
namespace DeepL.Utilities.Extensions;

public static class TaskExtensions
{
    /// <summary>Fire and forget: a fault is passed to <paramref name="onException"/> (or traced), cancellation is ignored.</summary>
    public static void HandleException(this Task task, Action<Exception>? onException = null)
    {
        // The continuation runs only on a fault, inline where possible. The handler is passed as
        // state so the lambda can stay static.
        task.ContinueWith(
            static (faulted, state) =>
            {
                // A single inner exception is reported unwrapped; several are flattened into one.
                var exception = faulted.Exception!.InnerExceptions.Count == 1
                    ? faulted.Exception.InnerExceptions[0]
                    : faulted.Exception.Flatten();

                if (state is Action<Exception> handler)
                {
                    handler(exception);
                }
                else
                {
                    Trace.TraceError("Unhandled exception in fire-and-forget task: {0}", exception);
                }
            },
            onException,
            CancellationToken.None,
            TaskContinuationOptions.OnlyOnFaulted | TaskContinuationOptions.ExecuteSynchronously,
            TaskScheduler.Default);
    }
}

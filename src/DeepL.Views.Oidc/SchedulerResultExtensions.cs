using System.Reactive.Concurrency;

namespace DeepL.Views.Oidc;

// Revision skew: DisplayInactiveSubscriptionView schedules a function and awaits its result, which the shared
// scheduler extensions (actions only) do not offer. Kept in this namespace so no other Schedule call changes binding.
internal static class SchedulerResultExtensions
{
    // Runs the function on the scheduler; the task completes with its result (or faults) when the function has run.
    public static Task<T> Schedule<T>(this IScheduler scheduler, Func<T> function)
    {
        var completion = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        Scheduler.Schedule(scheduler, () =>
        {
            try
            {
                completion.SetResult(function());
            }
            catch (Exception exception)
            {
                completion.SetException(exception);
            }
        });
        return completion.Task;
    }
}

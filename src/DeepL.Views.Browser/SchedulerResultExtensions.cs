using System.Reactive.Concurrency;
using DeepL.Utilities.Extensions;

namespace DeepL.Views.Browser;

// Revision skew: the browser schedules a function with a result (Control.Focus) and an asynchronous function with a
// result, which the shared scheduler extensions (actions only) do not offer. Kept in this namespace so no other
// Schedule call changes binding.
internal static class SchedulerResultExtensions
{
    // Runs the function on the scheduler, its result unused.
    public static IDisposable Schedule<TResult>(this IScheduler scheduler, Func<TResult> function) =>
        Scheduler.Schedule(scheduler, () => { function(); });

    // Runs the asynchronous function on the scheduler; the task completes with its result.
    public static async Task<TResult> ScheduleAsync<TResult>(this IScheduler scheduler, Func<Task<TResult>> function)
    {
        TResult result = default!;
        await scheduler.ScheduleAsync(async () => { result = await function(); });
        return result;
    }
}

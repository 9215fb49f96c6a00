using System.Reactive.Concurrency;
using DeepL.Utilities.Extensions;

namespace DeepL.Views.Browser;

// Revision skew: the browser schedules a function with a result (Control.Focus), which the shared scheduler extensions
// (actions only) do not offer. Kept in this namespace so no other Schedule call changes binding.
internal static class SchedulerResultExtensions
{
    // Runs the function on the scheduler, its result unused.
    public static IDisposable Schedule<TResult>(this IScheduler scheduler, Func<TResult> function) =>
        Scheduler.Schedule(scheduler, () => { function(); });
}

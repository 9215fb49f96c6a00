using System.Reactive.Concurrency;

namespace DeepL.Utilities.Extensions;

public static class SchedulerExtensions
{
    // Runs the action on the scheduler. Generic, so that Rx's own Schedule(IScheduler, Action) wins where both are imported.
    public static IDisposable Schedule<TScheduler>(this TScheduler scheduler, Action action)
        where TScheduler : IScheduler =>
        Scheduler.Schedule(scheduler, action);

    // Runs the asynchronous function on the scheduler; the task completes (or faults) when the function has run.
    public static Task ScheduleAsync<TScheduler>(this TScheduler scheduler, Func<Task> function)
        where TScheduler : IScheduler
    {
        var completion = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        Scheduler.Schedule(scheduler, async () =>
        {
            try
            {
                await function();
                completion.SetResult();
            }
            catch (Exception exception)
            {
                completion.SetException(exception);
            }
        });
        return completion.Task;
    }

    // Runs the asynchronous function on the scheduler; the task completes with its result (or faults).
    public static async Task<TResult> ScheduleAsync<TScheduler, TResult>(this TScheduler scheduler, Func<Task<TResult>> function)
        where TScheduler : IScheduler
    {
        TResult result = default!;
        await scheduler.ScheduleAsync(async () => { result = await function(); });
        return result;
    }
}

using System.Reactive.Concurrency;
using DeepL.Utilities.DI;

namespace DeepL.Utilities.Scheduling;

// The schedulers that don't depend on the WPF application: the shared background scheduler and dedicated threads.
internal sealed class AppIndependentSchedulersOwner : IHaveBackgroundScheduler, ICreateSchedulerWithDedicatedThread, IContainerInstance
{
    public IScheduler BackgroundScheduler { get; } = TaskPoolScheduler.Default;

    public IScheduler CreateSchedulerWithDedicatedThread(string threadName)
    {
        // Background thread, so a scheduler nobody disposed does not keep the process alive.
        return new EventLoopScheduler(start => new Thread(start) { Name = threadName, IsBackground = true });
    }
}

using System.Reactive.Concurrency;

namespace DeepL.Utilities.Scheduling;

// Creates a scheduler that runs all its work on one thread of its own (e.g. for StatisticBuffer).
// The returned scheduler is IDisposable; disposing it ends the thread.
public interface ICreateSchedulerWithDedicatedThread
{
    IScheduler CreateSchedulerWithDedicatedThread(string threadName);
}

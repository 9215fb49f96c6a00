using System.Reactive.Concurrency;

namespace DeepL.Utilities.Scheduling;

// The UI (dispatcher) scheduler; implemented by DeepL.Views.Scheduling.DispatcherSchedulerOwner.
public interface IHaveMainScheduler
{
    IScheduler MainScheduler { get; }
}

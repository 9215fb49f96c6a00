using System.Reactive.Concurrency;

namespace DeepL.Utilities.Scheduling;

// A scheduler for work off the UI thread; implemented by AppIndependentSchedulersOwner.
public interface IHaveBackgroundScheduler
{
    IScheduler BackgroundScheduler { get; }
}

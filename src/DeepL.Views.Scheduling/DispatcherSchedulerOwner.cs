/*
 * Exposes the application's WPF dispatcher as a Reactive Extensions scheduler, so work scheduled
 * on MainScheduler runs on the UI thread.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Scheduling;
using DeepL.Views.Helper;
using System.Reactive.Concurrency;

namespace DeepL.Views.Scheduling
{
    internal sealed class DispatcherSchedulerOwner : IHaveMainScheduler, IContainerInstance
    {
        public IScheduler MainScheduler { get; }

        public DispatcherSchedulerOwner(IApp app)
        {
            MainScheduler = new DispatcherScheduler(app.Dispatcher);
        }
    }
}

/*
 * Listens for the operating system resuming from sleep, logs each resume and forwards it to the
 * sleep-mode view model. Disposing the instance ends the subscription, which detaches the handler
 * from SystemEvents.PowerModeChanged.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.SleepMode;
using Microsoft.Win32;
using System;
using System.Reactive;
using System.Reactive.Linq;

namespace DeepL.Views.SleepMode
{
    internal sealed class WakeUpObserver : IDisposable, IContainerInstance
    {
        private readonly IDisposable disposable;

        public WakeUpObserver(ILogger logger, ISleepModeViewModel sleepModeViewModel) 
        {
            // Only PowerModes.Resume passes the filter, so suspend and status-change notifications
            // never reach the log or the view model.
            disposable = Observable.FromEventPattern<PowerModeChangedEventHandler, PowerModeChangedEventArgs>(h => SystemEvents.PowerModeChanged += h, h => SystemEvents.PowerModeChanged -= h)
                .Where(e => e.EventArgs.Mode == PowerModes.Resume)
                .Do(_ => logger.Info("[{class}] OS woke up from sleep mode", nameof(WakeUpObserver)))
                .SelectUnit()
                .Subscribe(_ => sleepModeViewModel.OnWakeUp());
        }

        public void Dispose() => disposable.Dispose();
    }
}

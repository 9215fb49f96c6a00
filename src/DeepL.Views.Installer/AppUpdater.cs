/*
 * Runs an installer update check every three hours for as long as the instance lives. The
 * constructor starts an Rx interval timer, moves each tick onto the main scheduler and calls
 * CheckForUpdates there. Dispose ends the timer subscription through the composite disposable.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Installer;

namespace DeepL.Views.Installer;

/// <summary>
/// Periodically triggers an installer update check while the application is running.
/// </summary>
public sealed class AppUpdater : IAppUpdater, IContainerInstance, IDisposable
{
    private static readonly TimeSpan installCheckInterval = TimeSpan.FromHours(3);
    private readonly IInstaller                installer;
    private readonly CompositeDisposable       compositeDisposable = new();

    public AppUpdater(IInstaller installer, IHaveMainScheduler haveMainScheduler)
    {
        this.installer = installer;

        // The first check fires one full interval after construction, not at startup, because
        // Interval emits only after each elapsed period.
        Observable.Interval(installCheckInterval)
                  .ObserveOn(haveMainScheduler.MainScheduler)
                  .Subscribe(_ => PerformIntervalAction())
                 .DisposeLaterBy(compositeDisposable);
    }

    private void PerformIntervalAction()
    {
        installer.CheckForUpdates();
    }

    /// <inheritdoc />
    public void Dispose() => compositeDisposable.Dispose();
}

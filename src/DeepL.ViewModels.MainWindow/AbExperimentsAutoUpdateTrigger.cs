/*
 * Keeps the A/B experiment updater's auto-update flag tied to main window visibility: auto-update
 * is on while the window is minimized or hidden and off otherwise. The flag is recomputed on the
 * background scheduler whenever WindowState or IsVisible changes, and once at construction.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.Models.ABExperimentation;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace DeepL.ViewModels.MainWindow;

[Obsolete("Should not be used. Temporary deactivated for SRM investigation.")]
internal sealed class AbExperimentsAutoUpdateTrigger : IContainerInstance, IDisposable
{
    public AbExperimentsAutoUpdateTrigger(IMainWindowStateViewModel mainWindowStateViewModel, IAbExperimentsUpdater abExperimentsUpdater, IHaveBackgroundScheduler haveBackgroundScheduler)
    {
        // StartWith injects one synthetic notification, so the flag is set right after
        // construction instead of waiting for the first property change.
        mainWindowStateViewModel.ObserveProperty(nameof(IMainWindowStateViewModel.WindowState), nameof(IMainWindowStateViewModel.IsVisible))
                                .StartWith(nameof(IMainWindowStateViewModel.WindowState))
                                .ObserveOn(haveBackgroundScheduler.BackgroundScheduler)
                                .Subscribe(_ =>
                                {
                                    // For example, a normal visible window gives false, and a
                                    // minimized window gives true whatever its visibility.
                                    abExperimentsUpdater.IsAutoUpdateActive = mainWindowStateViewModel.WindowState is WindowStateViewModel.Minimized || !mainWindowStateViewModel.IsVisible;
                                })
                                .DisposeLaterBy(compositeDisposable);
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }

    private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();
}

/*
 * Lists the windowed applications currently running so the user can pick one, leaving out this
 * process and any app passed in as already handled. The constructor starts a background scan of
 * the running processes. The results are moved to the main scheduler, sorted and wrapped into item
 * view models in Apps, while IsLoading tracks the scan. Either command stores the choice in
 * SelectedProcess and then fires a close signal. Dispose ends the pending scan subscription.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Helper;
using DeepL.Utilities;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;

namespace DeepL.ViewModels.Preferences.Advanced;

internal sealed class AppListViewModel : ViewModelBase, IAppListViewModel
{
    /// <summary>
    /// Materialized once with ToList in the constructor, so each later Contains check runs against
    /// a fixed list.
    /// </summary>
    private readonly IList<ProcessInfo> appsToIgnore;
    private readonly ILogger logger;
    private readonly Func<ProcessInfo, IAppViewModel> appViewModelFactory;
    private readonly IHaveMainScheduler haveMainScheduler;
    private readonly IHaveBackgroundScheduler haveBackgroundScheduler;
    private bool isLoading;
    public ICurrentTextsViewModel CurrentTextsViewModel { get; }
    public ProcessInfo? SelectedProcess { get; private set; }
    /// <summary>
    /// Hides the Subject behind AsObservable, so listeners can subscribe but cannot push close
    /// signals themselves.
    /// </summary>
    public IObservable<Unit> ObserveCloseSignals => closeSignals.AsObservable();
    public bool IsLoading
    {
        get => isLoading;
        private set => SetAndRaisePropertyChanged(ref isLoading, value);
    }
    public System.Windows.Input.ICommand CloseWindowCommand { get; }
    public System.Windows.Input.ICommand SelectAppCommand { get; }
    public System.Collections.ObjectModel.ObservableCollection<IAppViewModel> Apps { get; } = [];
    private readonly Subject<Unit> closeSignals = new();
    private readonly CompositeDisposable compositeDisposable = [];

    public AppListViewModel(
        IEnumerable<ProcessInfo> appsToIgnore,
        IHaveMainScheduler haveMainScheduler,
        IHaveBackgroundScheduler haveBackgroundScheduler,
        ILogger logger,
        ICurrentTextsViewModel currentTextsViewModel,
        Func<ProcessInfo, IAppViewModel> appViewModelFactory)
    {
        CurrentTextsViewModel = currentTextsViewModel;
        this.logger = logger;
        this.appViewModelFactory = appViewModelFactory;
        this.haveMainScheduler = haveMainScheduler;
        this.haveBackgroundScheduler = haveBackgroundScheduler;
        this.appsToIgnore = appsToIgnore.ToList();
        SelectedProcess = null;
        // Clears the selection before signalling, so a listener that reads SelectedProcess on
        // close sees null, which means the window was dismissed.
        CloseWindowCommand = new SimpleCommand(() =>
        {
            SelectedProcess = null;
            closeSignals.OnNextUnit();
        });
        // The selection is stored before the signal fires, so close listeners can already read the
        // chosen process.
        SelectAppCommand = new SimpleCommand<ProcessInfo>(selectedApp =>
        {
            SelectedProcess = selectedApp;
            closeSignals.OnNextUnit();
        });
        LoadAppsInBackground();
    }

    private void LoadAppsInBackground()
    {
        try
        {
            IsLoading = true;
            Apps.Clear();
            // The scan runs on the background scheduler, but the handlers run on the main
            // scheduler, so Apps and IsLoading are only changed there. Disposing the subscription
            // signals the token that StartAsync passes to the scan.
            Observable
                .StartAsync(ct => EvaluateCurrentProcessesAsync(ct), haveBackgroundScheduler.BackgroundScheduler)
                .ObserveOn(haveMainScheduler.MainScheduler)
                .Subscribe(evaluatedApps =>
                {
                    // Sorted by DisplayName before the adds, so the list appears alphabetically.
                    // Each item comes from the injected factory.
                    foreach (var app in evaluatedApps.OrderBy(app => app.DisplayName))
                    {
                        Apps.Add(appViewModelFactory(app));
                    }
                    IsLoading = false;
                }, ex =>
                {
                    logger.Error("Could not load current apps: {Exception}", ex);
                    IsLoading = false;
                })
                .DisposeLaterBy(compositeDisposable);
        }
        catch (Exception ex)
        {
            logger.Error("Could not load current apps: {Exception}", ex);
        }
    }

    /// <summary>
    /// Keeps processes that respond, own a main window and are not this process, then builds a
    /// ProcessInfo from each Id. Entries whose IsCurrentProcess is false, or that equal an ignored
    /// entry, are dropped. ToList forces the whole enumeration inside Task.Run, so the process
    /// queries happen on the worker thread and not later on the main scheduler.
    /// </summary>
    private Task<IEnumerable<ProcessInfo>> EvaluateCurrentProcessesAsync(CancellationToken cancellationToken) =>
        Task.Run(() =>
            Process.GetProcesses()
                .Where(proc => proc.Responding && proc.MainWindowHandle != IntPtr.Zero && proc.Id != System.Environment.ProcessId)
                .Select<Process, ProcessInfo>(proc => new ProcessInfo(proc.Id, true, false))
                .Where(procInfo => procInfo.IsCurrentProcess && !appsToIgnore.Contains(procInfo))
                .Distinct().ToList().AsEnumerable(), cancellationToken);

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}

/*
 * Keeps a read-only, observable list of blocked apps in step with the process blacklist. The list
 * is rebuilt on the main scheduler once at start and after every blacklist change signal.
 * HasBlockedApps is re-raised whenever the collection changes. The add and remove methods update
 * the local list right away, forward the change to the blacklist handler, and publish a statistics
 * event only when the handler reports that it made a change.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Blacklist;
using DeepL.ViewModels.Helper;
using DeepL.Utilities;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;

namespace DeepL.ViewModels.Preferences.Advanced;

internal sealed class BlockedAppsPreferencesViewModel : ViewModelBase, IBlockedAppsPreferencesViewModel
{
    private readonly IProcessBlacklistHandling processBlacklistHandling;
    private readonly IEventPublisher eventPublisher;
    private readonly Func<ProcessInfo, IBlockedAppViewModel> blockedAppFactory;
    private readonly CompositeDisposable compositeDisposable = [];
    /// <summary>
    /// This backing collection is the only writable copy. The view gets it through the read-only
    /// BlockedApps wrapper.
    /// </summary>
    private readonly ObservableCollection<IBlockedAppViewModel> blockedApps = [];
    public bool HasBlockedApps => BlockedApps.Any();

    public ReadOnlyObservableCollection<IBlockedAppViewModel> BlockedApps { get; }

    public BlockedAppsPreferencesViewModel(IProcessBlacklistHandling processBlacklistHandling,
        IHaveMainScheduler haveMainScheduler,
        IEventPublisher eventPublisher,
        Func<ProcessInfo, IBlockedAppViewModel> blockedAppFactory)
    {
        this.eventPublisher = eventPublisher;
        this.blockedAppFactory = blockedAppFactory;
        this.processBlacklistHandling = processBlacklistHandling;
        BlockedApps = new(blockedApps);
        // StartWith triggers one load with no prior blacklist signal. Every signal clears the list
        // and rebuilds it from GetProcessBlacklist, so entries added locally are replaced by the
        // stored state.
        processBlacklistHandling.ObserveBlacklistChangeSignals.StartWith(Unit.Default)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                blockedApps.Clear();
                foreach(var p in processBlacklistHandling.GetProcessBlacklist())
                {
                    blockedApps.Add(this.blockedAppFactory(p));
                }
            })
            .DisposeLaterBy(compositeDisposable);

        // HasBlockedApps is computed and not stored, so it has to be raised by hand whenever the
        // collection changes.
        blockedApps.ObserveCollectionChanges()
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => RaisePropertyChanged(nameof(HasBlockedApps)))
            .DisposeLaterBy(compositeDisposable);
    }
    public void AddAppToBlocked(ProcessInfo info)
    {
        // AddDistinct relies on the item's equality to skip duplicates, which for
        // BlockedAppViewModel means matching ProcessInfo.
        blockedApps.AddDistinct(blockedAppFactory(info));
        // Only the Translation scenario is reported here, and only when the handler returns true
        // for a real addition.
        if (processBlacklistHandling.AddProcessToBlacklist(info))
        {
            eventPublisher.Publish(new ExcludedApplicationStatistic(info.DisplayName ?? "", ExcludedApplicationStatisticKind.List, ExcludedApplicationStatisticForScenario.Translation));
        }
    }

    public void RemoveAppFromBlocked(ProcessInfo info)
    {
        // A new view model is built only to serve as the match key. Remove finds the existing
        // entry through its ProcessInfo-based equality.
        blockedApps.Remove(blockedAppFactory(info));
        if (processBlacklistHandling.RemoveProcessFromBlacklist(info))
        {
            // One Removal event is published per scenario the removed entry covered.
            // ClipboardUpload stands for the assistant and Translation for shortcuts.
            if (info.AppliesToAssistant)
            {
                eventPublisher.Publish(new ExcludedApplicationStatistic(info.DisplayName ?? "", ExcludedApplicationStatisticKind.Removal, ExcludedApplicationStatisticForScenario.ClipboardUpload));
            }
            if (info.AppliesToShortcuts)
            {
                eventPublisher.Publish(new ExcludedApplicationStatistic(info.DisplayName ?? "", ExcludedApplicationStatisticKind.Removal, ExcludedApplicationStatisticForScenario.Translation));
            }
        }
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }

}

/*
 * Backs the advanced preferences page. It exposes the blocked-apps and proxy sub-view-models, and
 * it offers commands to pick an app to block, remove a blocked app and reset every setting.
 * Whether the block list can be edited follows the user's product access, which is pushed on the
 * main scheduler. That subscription lives in compositeDisposable until Dispose. Proxy edits are
 * applied only when the preferences window closes, and Reset touches only the proxy settings.
 */
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Preferences.Display;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Extensions;
using System;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;

namespace DeepL.ViewModels.Preferences.Advanced;

internal sealed class AdvancedPreferencesPageViewModel : AbstractPreferencesPageViewModel,
    IAdvancedPreferencesPageViewModel
{
    private readonly CompositeDisposable compositeDisposable = new();

    /// <summary>
    /// Stays false until ObserveUserFeatureChanges first emits, because the subscription below is
    /// not seeded with the current features.
    /// </summary>
    private bool isBlockListEditable;
    
    public override string Title => CurrentTextsViewModel.CurrentTexts.preferences_advanced_title;
    
    public override int Index => 4;

    public override ShowPreferencePage ShowPreferencePage => ShowPreferencePage.Advanced;

    public IBlockedAppsPreferencesViewModel BlockedAppsPreferencesViewModel { get; }

    public IProxyPreferencesViewModel ProxyPreferencesViewModel { get; }

    public ICommand SelectAppsToBlockCommand { get; }
    
    public ICommand RemoveBlockedAppCommand { get; }
    
    public ICommand ResetSettingsCommand { get; }
    
    public bool IsBlockListEditable => isBlockListEditable;

    public AdvancedPreferencesPageViewModel(IPreferencesViewModel preferencesViewModel,
        IBlockedAppsPreferencesViewModel blockedAppsPreferencesViewModel,
        IProxyPreferencesViewModel proxyPreferencesViewModel,
        IDisplayAppListView displayAppListView,
        ICurrentTextsViewModel currentTextsViewModel,
        IHaveMainScheduler haveMainScheduler,
        ICurrentUserFeatures currentUserFeatures) : base(currentTextsViewModel, haveMainScheduler)
    {
        BlockedAppsPreferencesViewModel = blockedAppsPreferencesViewModel;
        ProxyPreferencesViewModel = proxyPreferencesViewModel;

        // The inactivity overlay covers the preferences window while the app list dialog is open.
        // The finally block clears it even if Show throws.
        SelectAppsToBlockCommand = new SimpleCommand(() =>
        {
            try
            {
                preferencesViewModel.ShowInactivityOverlay = true;
                // The dialog receives the ProcessInfo of every app already in the block list.
                ProcessInfo? processInfo = displayAppListView.Show(
                    blockedAppsPreferencesViewModel.BlockedApps.Select(a => a.ProcessInfo!));
                // A null result adds nothing to the block list.
                if (processInfo != null)
                {
                    blockedAppsPreferencesViewModel.AddAppToBlocked(processInfo);
                }
            }
            finally
            {
                preferencesViewModel.ShowInactivityOverlay = false;
            }
        });
        RemoveBlockedAppCommand = new SimpleCommand<ProcessInfo>(blockedAppsPreferencesViewModel.RemoveAppFromBlocked);
        ResetSettingsCommand = new SimpleCommand(preferencesViewModel.ResetAll);

        currentUserFeatures.ObserveUserFeatureChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe((UserFeatures userFeatures) =>
            {
                // Editing is allowed when the user can access at least one of the Text or Voice
                // products.
                isBlockListEditable = userFeatures.CanAccessProduct(UserProduct.Text) ||
                                           userFeatures.CanAccessProduct(UserProduct.Voice);
                // The backing field is set directly, so the change notification has to be raised
                // by hand.
                RaisePropertyChanged(nameof(IsBlockListEditable));
            })
            .DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// Pending proxy edits are committed only at this point, not as each field changes.
    /// </summary>
    public override void OnPreferencesClose()
    {
        ProxyPreferencesViewModel.ApplyChanges();
    }

    public override void Reset()
    {
        ProxyPreferencesViewModel.Reset();
    }

    /// <summary>
    /// The feature subscription is disposed first so that no callback can reach the view model
    /// after base cleanup.
    /// </summary>
    public override void Dispose()
    {
        compositeDisposable.Dispose();
        base.Dispose();
    }
}

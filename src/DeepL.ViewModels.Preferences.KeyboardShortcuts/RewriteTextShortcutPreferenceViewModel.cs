/*
 * Backs the rewrite-text shortcut row, keeping a key combination and an enabled flag in step with
 * the stored shortcut preferences. The constructor sets up three subscriptions. User feature
 * changes decide whether the row may be edited. Stored-preference changes, plus one immediate
 * push, refresh the shown key and flag. IsEnabled changes publish a usage statistic. Save writes
 * the row's state back, and Reset and ResetShortcutCombination restore the default key; one
 * CompositeDisposable owns every subscription until Dispose.
 */
namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;

using MrMeeseeks.ResXToViewModelGenerator;

using Models.OptionsHandling;
using Models.Oidc.Api;
using Models.Shortcuts;
using Models.Statistics.Domain;

using Preferences.Display;

using Utilities;
using Utilities.DI;
using Utilities.Events;
using Utilities.Extensions;
using Utilities.Native;
using Utilities.Scheduling;

internal sealed class RewriteTextShortcutPreferenceViewModel : AbstractShortcutPreferenceViewModel, IKeyboardShortcutPreferenceViewModel, IScopeInstance
{
    /// <summary>
    /// Holds every subscription made in the constructor so Dispose can release them together.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly IShortcutPreferencesHandling shortcutPreferencesHandling;
    private readonly IDisplayPreferencesView displayPreferencesView;
    /// <summary>
    /// Stays false until the first user feature notification arrives, so the row starts read-only.
    /// </summary>
    private bool isEditable;

    public RewriteTextShortcutPreferenceViewModel(
        ICurrentTextsViewModel currentTextsViewModel,
        IEventPublisher eventPublisher,
        ICurrentUserFeatures currentUserFeatures,
        IShortcutPreferencesHandling shortcutPreferencesHandling,
        IShortcutTextsProvider textsProvider,
        IDisplayPreferencesView displayPreferencesView,
        IHaveMainScheduler haveMainScheduler,
        IReservedShortcuts reservedShortcuts
    )
        : base(
            shortcutPreferencesHandling.RewriteTextKey,
            shortcutPreferencesHandling.IsRewriteTextEnabled,
            eventPublisher,
            textsProvider,
            currentTextsViewModel,
            reservedShortcuts,
            haveMainScheduler
        )
    {
        this.shortcutPreferencesHandling = shortcutPreferencesHandling;
        this.displayPreferencesView = displayPreferencesView;

        currentUserFeatures
            .ObserveUserFeatureChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(userFeatures =>
            {
                // IsEditable has no setter, so the field is updated here and the change
                // notification is raised by hand.
                isEditable = userFeatures.CanAccessProduct(UserProduct.Write);
                RaisePropertyChanged(nameof(IsEditable));
            })
            .DisposeLaterBy(compositeDisposable);

        // Prepend emits one value on subscription, so the row loads the stored key and flag at
        // once instead of waiting for the first stored change.
        shortcutPreferencesHandling
            .ObserveRewriteTextChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Prepend(Unit.Default)
            .Subscribe(_ =>
            {
                Refresh(shortcutPreferencesHandling.RewriteTextKey, shortcutPreferencesHandling.IsRewriteTextEnabled);
            })
            .DisposeLaterBy(compositeDisposable);

        // Each reported IsEnabled change publishes either the activate or the deactivate rewrite
        // statistic, chosen by the new value.
        this
            .ObserveProperty(nameof(IsEnabled))
            .Subscribe(_ =>
            {
                eventPublisher.Publish(
                    new UserSettingsStatistic(
                        IsEnabled ? UserSettingsStatistic.Action.ActivateToggleRewriteShortcut : UserSettingsStatistic.Action.DeactivateToggleRewriteShortcut
                    )
                );
            })
            .DisposeLaterBy(compositeDisposable);
    }

    public override KeyboardShortcutPreferenceUsage Usage => KeyboardShortcutPreferenceUsage.RewriteText;
    public override bool IsEditable => isEditable;
    /// <summary>
    /// Always shown; whether the user can use the row is expressed only through IsEditable.
    /// </summary>
    public override bool IsVisible => true;

    protected override void PerformHintAction() => displayPreferencesView.Show(ShowPreferencePage.General);

    /// <summary>
    /// Restores the default rewrite key with the shortcut turned on, then persists both so the
    /// stored preferences match what the row shows.
    /// </summary>
    public override void Reset()
    {
        Refresh(ShortcutKey.DefaultRewriteTextShortcutKey, true);
        Save();
    }

    /// <summary>
    /// Copies the row's current key and enabled flag into the stored preferences.
    /// </summary>
    public override void Save()
    {
        shortcutPreferencesHandling.RewriteTextKey = ShortcutKey;
        shortcutPreferencesHandling.IsRewriteTextEnabled = IsEnabled;
    }

    /// <summary>
    /// Passes only the default key, whereas Reset also forces the enabled flag to true and saves.
    /// </summary>
    public override void ResetShortcutCombination() => ResetToKey(ShortcutKey.DefaultRewriteTextShortcutKey);

    public override void Dispose()
    {
        // Base resources are released before this class's own subscriptions.
        base.Dispose();
        compositeDisposable.Dispose();
    }
}

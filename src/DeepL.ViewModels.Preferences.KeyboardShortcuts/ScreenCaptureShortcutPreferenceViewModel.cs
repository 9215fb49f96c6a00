/*
 * Backs the screen-capture shortcut row, mirroring the stored screen-capture key and enabled flag
 * and writing them back on Save. The constructor wires three subscriptions. User feature changes
 * decide both whether the row is shown and whether it is editable. Stored-preference changes
 * refresh the row, with one immediate refresh on subscription. IsEnabled changes publish a
 * statistic. Reset restores the default key with the shortcut disabled, and Dispose releases all
 * subscriptions together.
 */
namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;

using MrMeeseeks.ResXToViewModelGenerator;

using Models.OptionsHandling;
using Models.Oidc.Api;
using Models.Shortcuts;
using Models.Statistics.Domain;

using Ocr;

using Preferences.Display;

using Utilities;
using Utilities.DI;
using Utilities.Events;
using Utilities.Extensions;
using Utilities.Native;
using Utilities.Scheduling;

internal sealed class ScreenCaptureShortcutPreferenceViewModel : AbstractShortcutPreferenceViewModel, IScreenCaptureShortcutPreferenceViewModel, IScopeInstance
{
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly IShortcutPreferencesHandling shortcutPreferencesHandling;
    private readonly IDisplayPreferencesView displayPreferencesView;
    /// <summary>
    /// Both flags stay false until the first feature notification, so the row starts hidden and
    /// read-only.
    /// </summary>
    private bool isVisible;
    private bool isEditable;

    public ScreenCaptureShortcutPreferenceViewModel(
        IEventPublisher eventPublisher,
        ICurrentUserFeatures currentUserFeatures,
        IHaveMainScheduler haveMainScheduler,
        ISupportedOcrLanguages supportedOcrLanguages,
        IShortcutPreferencesHandling shortcutPreferencesHandling,
        ICurrentTextsViewModel currentTextsViewModel,
        IShortcutTextsProvider textsProvider,
        IDisplayPreferencesView displayPreferencesView,
        IReservedShortcuts reservedShortcuts
    )
        : base(
            shortcutPreferencesHandling.ScreenCaptureKey,
            shortcutPreferencesHandling.IsScreenCaptureEnabled,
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
                // Shown only when OCR access is granted and at least one OCR language is
                // supported; for example, granted access with an empty language list still hides
                // the row. The language list is read only when features change, so this class does
                // not react to a change of the list by itself.
                isVisible = userFeatures.Ocr.CanAccessOcr == UserFeaturesAccessRight.Granted && supportedOcrLanguages.SupportedLanguages.Any();

                // Editing depends on DesktopApp access, separately from visibility, so the row can
                // be shown yet locked.
                isEditable = userFeatures.CanAccessProduct(UserProduct.DesktopApp);
                // Both notifications are raised after both fields are set, so a listener reacting
                // to either one sees the new pair.
                RaisePropertyChanged(nameof(IsVisible));
                RaisePropertyChanged(nameof(IsEditable));
            })
            .DisposeLaterBy(compositeDisposable);

        // Prepend triggers one refresh on subscription, loading the stored key and flag right
        // away.
        shortcutPreferencesHandling
            .ObserveScreenCaptureChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Prepend(Unit.Default)
            .Subscribe(_ =>
            {
                Refresh(shortcutPreferencesHandling.ScreenCaptureKey, shortcutPreferencesHandling.IsScreenCaptureEnabled);
            })
            .DisposeLaterBy(compositeDisposable);

        // Each reported IsEnabled change publishes the matching screen-capture activate or
        // deactivate statistic.
        this
            .ObserveProperty(nameof(IsEnabled))
            .Subscribe(_ =>
            {
                eventPublisher.Publish(
                    new UserSettingsStatistic(
                        IsEnabled ? UserSettingsStatistic.Action.ActivateScreenCapture : UserSettingsStatistic.Action.DeactivateScreenCapture
                    )
                );
            })
            .DisposeLaterBy(compositeDisposable);
    }

    public override KeyboardShortcutPreferenceUsage Usage => KeyboardShortcutPreferenceUsage.ScreenCapture;
    public override bool IsVisible => isVisible;
    public override bool IsEditable => isEditable;

    /// <summary>
    /// The hint link opens the OCR translation page instead of the general page used by the rewrite
    /// and translate rows.
    /// </summary>
    protected override void PerformHintAction() => displayPreferencesView.Show(ShowPreferencePage.OcrTranslation);

    /// <summary>
    /// Restores the default screen-capture key but leaves the shortcut disabled, then persists both
    /// values.
    /// </summary>
    public override void Reset()
    {
        Refresh(ShortcutKey.DefaultScreenCaptureShortcutKey, false);
        Save();
    }

    public override void Save()
    {
        shortcutPreferencesHandling.ScreenCaptureKey = ShortcutKey;
        shortcutPreferencesHandling.IsScreenCaptureEnabled = IsEnabled;
    }

    /// <summary>
    /// Passes only the default key; the enabled flag is not reset here, unlike Reset.
    /// </summary>
    public override void ResetShortcutCombination() => ResetToKey(ShortcutKey.DefaultScreenCaptureShortcutKey);

    public override void Dispose()
    {
        // Base resources are released first, then this class's subscriptions.
        base.Dispose();
        compositeDisposable.Dispose();
    }
}

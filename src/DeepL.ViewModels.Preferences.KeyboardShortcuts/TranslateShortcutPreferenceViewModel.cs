/*
 * Backs the translate-text shortcut row, whose state is richer than an on/off flag. The private
 * ShortcutActivationState is derived from whether the shortcut is enabled at all and whether a
 * custom key replaces the default, giving Deactivated, Default or Custom. Setting it first checks
 * that the combination is usable. It then writes the stored custom key, the custom flag and the
 * enabled flag, or else sends an invalid-shortcut notification. Enabling, key changes, validity
 * checks and resets all go through this property, and Save stores the key and whether it is
 * custom. User feature changes control editing, and IsEnabled changes publish a statistic.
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

internal sealed class TranslateShortcutPreferenceViewModel : AbstractShortcutPreferenceViewModel, ITranslateShortcutPreferenceViewModel, IScopeInstance
{
    private readonly IShortcutStatusChanger shortcutStatusChanger;
    private readonly IDisplayPreferencesView displayPreferencesView;
    private readonly IShortcutPreferencesHandling shortcutPreferencesHandling;
    private readonly CompositeDisposable compositeDisposable = new();
    /// <summary>
    /// False until the first user feature notification arrives.
    /// </summary>
    private bool isEditable;

    public override KeyboardShortcutPreferenceUsage Usage => KeyboardShortcutPreferenceUsage.TranslateText;
    public override bool IsVisible => true;

    public override bool IsEditable => isEditable;

    /// <summary>
    /// In the Default state the row shows the fixed text "CC" instead of the base text for the key;
    /// Custom and Deactivated use the base text.
    /// </summary>
    public override string KeyText =>
        ShortcutActivationState switch
        {
            ShortcutActivationState.Default => "CC",
            _ => base.KeyText,
        };

    /// <summary>
    /// Not kept in a field; every read recomputes it. For example, enabled with
    /// IsCustomTranslateTextKeyEnabled false gives Default, enabled with it true gives Custom, and
    /// disabled gives Deactivated whatever the flag is.
    /// </summary>
    private ShortcutActivationState ShortcutActivationState
    {
        get =>
            shortcutStatusChanger.IsShortcutEnabled switch
            {
                false => ShortcutActivationState.Deactivated,
                _ when !shortcutPreferencesHandling.IsCustomTranslateTextKeyEnabled => ShortcutActivationState.Default,
                _ => ShortcutActivationState.Custom,
            };
        set
        {
            // The check uses the incoming state; with no key given, it tests Key for Custom and
            // the default text stroke otherwise, and Deactivated is tested as not enabled.
            if (CheckShortcutApplicability(activationState: value))
            {
                switch (value)
                {
                    // Default and Deactivated both put the default custom key back in storage and
                    // clear the custom flag; they differ only in the enabled flag.
                    case ShortcutActivationState.Default:
                        shortcutPreferencesHandling.TranslateTextCustomKey = ShortcutKey.DefaultCustomTextShortcutKey;
                        shortcutPreferencesHandling.IsCustomTranslateTextKeyEnabled = false;
                        shortcutStatusChanger.IsShortcutEnabled = true;
                        break;
                    case ShortcutActivationState.Custom:
                        shortcutPreferencesHandling.TranslateTextCustomKey = ShortcutKey;
                        shortcutPreferencesHandling.IsCustomTranslateTextKeyEnabled = true;
                        shortcutStatusChanger.IsShortcutEnabled = true;
                        break;
                    case ShortcutActivationState.Deactivated:
                        shortcutPreferencesHandling.TranslateTextCustomKey = ShortcutKey.DefaultCustomTextShortcutKey;
                        shortcutPreferencesHandling.IsCustomTranslateTextKeyEnabled = false;
                        shortcutStatusChanger.IsShortcutEnabled = false;
                        break;
                    default:
                        // Reached only for values outside the three defined states.
                        throw new ArgumentOutOfRangeException(nameof(value), value, null);
                }
            }
            else
            {
                // On rejection nothing is stored, so the getter keeps returning the old state; the
                // notifications below still fire so views re-read it.
                SendInvalidShortcutNotification(ShortcutKey);
            }

            // Raised in both branches because KeyText depends on the state.
            RaisePropertyChanged(nameof(KeyText));
            RaisePropertyChanged(nameof(ShortcutActivationState));
        }
    }

    /// <summary>
    /// The base starts from the stored custom key and the status changer's enabled flag, even when
    /// the Default state is active.
    /// </summary>
    public TranslateShortcutPreferenceViewModel(
        ICurrentTextsViewModel currentTextsViewModel,
        IEventPublisher eventPublisher,
        IShortcutStatusChanger shortcutStatusChanger,
        IShortcutPreferencesHandling shortcutPreferencesHandling,
        IShortcutTextsProvider textsProvider,
        ICurrentUserFeatures currentUserFeatures,
        IDisplayPreferencesView displayPreferencesView,
        IReservedShortcuts reservedShortcuts,
        IHaveMainScheduler haveMainScheduler
    )
        : base(
            shortcutPreferencesHandling.TranslateTextCustomKey,
            shortcutStatusChanger.IsShortcutEnabled,
            eventPublisher,
            textsProvider,
            currentTextsViewModel,
            reservedShortcuts,
            haveMainScheduler
        )
    {
        this.shortcutStatusChanger = shortcutStatusChanger;
        this.displayPreferencesView = displayPreferencesView;
        this.shortcutPreferencesHandling = shortcutPreferencesHandling;

        currentUserFeatures
            .ObserveUserFeatureChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(userFeatures =>
            {
                // Editable with either DesktopApp or Text access.
                isEditable = userFeatures.CanAccessProduct(UserProduct.DesktopApp) || userFeatures.CanAccessProduct(UserProduct.Text);
                RaisePropertyChanged(nameof(IsEditable));
            })
            .DisposeLaterBy(compositeDisposable);

        // Each reported IsEnabled change publishes the matching translate activate or deactivate
        // statistic.
        this
            .ObserveProperty(nameof(IsEnabled))
            .Subscribe(_ =>
            {
                eventPublisher.Publish(
                    new UserSettingsStatistic(
                        IsEnabled ? UserSettingsStatistic.Action.ActivateTranslateShortcut : UserSettingsStatistic.Action.DeactivateTranslateShortcut
                    )
                );
            })
            .DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// Turning on keeps Default when the default combination is usable and loads the default key
    /// without saving. From any other state it picks Default or Custom from the current Key.
    /// Turning off moves to Deactivated. In every case the result is saved before the base handler
    /// runs, and the base handler's result is returned.
    /// </summary>
    protected override bool OnIsEnabledChanged(bool value)
    {
        if (value)
        {
            switch (ShortcutActivationState)
            {
                case ShortcutActivationState.Default:
                    // If the default combination is not usable, the state is left as it is.
                    if (IsDefaultShortcutApplicable())
                    {
                        ShortcutActivationState = ShortcutActivationState.Default;
                        RefreshWithoutSave(ShortcutKey.DefaultTextShortcutKey);
                    }
                    break;
                default:
                    // For example, a Key equal to KeysStroke.DefaultTextKeysStroke chooses Default
                    // and any other key chooses Custom; the setter can still reject the choice.
                    ShortcutActivationState = Key == KeysStroke.DefaultTextKeysStroke ? ShortcutActivationState.Default : ShortcutActivationState.Custom;
                    break;
            }

            // Raised again because the Default branch may not have assigned the state at all.
            RaisePropertyChanged(nameof(ShortcutActivationState));
        }
        else
        {
            ShortcutActivationState = ShortcutActivationState.Deactivated;
        }

        // Runs even when the setter rejected the new state, storing the current key with the
        // custom flag read from the unchanged state.
        Save();

        return base.OnIsEnabledChanged(value);
    }

    protected override void OnShortcutChanged(KeysStroke keyValue, bool ctrlValue, bool altValue, bool shiftValue, bool winValue)
    {
        // A change equal to the default text shortcut in every part is ignored, so recording the
        // default combination neither switches to Custom nor reaches the base handler.
        if (
            keyValue != ShortcutKey.DefaultTextShortcutKey.KeyStroke
            || ctrlValue != ShortcutKey.DefaultTextShortcutKey.UseControlKey
            || altValue != ShortcutKey.DefaultTextShortcutKey.UseAltKey
            || shiftValue != ShortcutKey.DefaultTextShortcutKey.UseShiftKey
            || winValue != ShortcutKey.DefaultTextShortcutKey.UseWinKey
        )
        {
            // When only the modifiers differ from the default but the stroke is the default's, Key
            // becomes C; any other stroke is kept as given.
            Key =
                keyValue == ShortcutKey.DefaultTextShortcutKey.KeyStroke
                    ? new KeysStroke(Utilities.Native.Key.C)
                    : keyValue;
            // Switching to Custom stores the row's ShortcutKey through the setter before the base
            // handler sees the change.
            ShortcutActivationState = ShortcutActivationState.Custom;

            // The base handler still receives the original keyValue, not the substituted C.
            base.OnShortcutChanged(keyValue, ctrlValue, altValue, shiftValue, winValue);
        }
    }

    protected override bool OnCheckShortcutValidity(KeysStroke keyValue, bool ctrlValue, bool altValue, bool shiftValue, bool winValue)
    {
        // In the Default state a default key stroke is checked as C instead, matching the
        // substitution OnShortcutChanged makes.
        keyValue =
            ShortcutActivationState == ShortcutActivationState.Default && keyValue == ShortcutKey.DefaultTextShortcutKey.KeyStroke
                ? new KeysStroke(Utilities.Native.Key.C)
                : keyValue;

        // No activation state is passed, so the check takes the enabled flag from the current
        // state.
        var isApplicable = CheckShortcutApplicability(key: keyValue, useControl: ctrlValue, useAlt: altValue, useShift: shiftValue, useWin: winValue);
        if (isApplicable)
        {
            return true;
        }

        // The notification reports the combination actually checked, which may carry the
        // substituted C.
        var shortcut = new ShortcutKey(keyValue, ctrlValue, altValue, shiftValue, winValue);
        SendInvalidShortcutNotification(shortcut);

        return false;
    }

    protected override void PerformHintAction() => displayPreferencesView.Show(ShowPreferencePage.General);

    /// <summary>
    /// Turns the shortcut on, tries to return to the default combination, and saves; if the default
    /// is not usable, the current combination is kept but still saved.
    /// </summary>
    public override void Reset()
    {
        IsEnabled = true;
        ResetShortcutCombination();
        Save();
    }

    /// <summary>
    /// The custom flag comes from the derived state, so in Default or Deactivated it is stored as
    /// false even though the current key is written.
    /// </summary>
    public override void Save()
    {
        shortcutPreferencesHandling.TranslateTextCustomKey = ShortcutKey;
        shortcutPreferencesHandling.IsCustomTranslateTextKeyEnabled = ShortcutActivationState == ShortcutActivationState.Custom;
    }

    public override void ResetShortcutCombination()
    {
        // Does nothing, not even a save, when the default combination is not usable.
        if (IsDefaultShortcutApplicable())
        {
            ShortcutActivationState = ShortcutActivationState.Default;
            RefreshWithoutSave(ShortcutKey.DefaultTextShortcutKey);
            // Save then overwrites the default custom key that the setter stored with the default
            // text shortcut the row now holds.
            Save();
        }
    }
    /// <summary>
    /// Checks the full default text shortcut as if the Default state were active, whatever the
    /// current state is.
    /// </summary>
    private bool IsDefaultShortcutApplicable() =>
        CheckShortcutApplicability(
            activationState: ShortcutActivationState.Default,
            key: ShortcutKey.DefaultTextShortcutKey.KeyStroke,
            useControl: ShortcutKey.DefaultTextShortcutKey.UseControlKey,
            useAlt: ShortcutKey.DefaultTextShortcutKey.UseAltKey,
            useShift: ShortcutKey.DefaultTextShortcutKey.UseShiftKey,
            useWin: ShortcutKey.DefaultTextShortcutKey.UseWinKey
        );

    /// <summary>
    /// Fills unspecified arguments from the current state: the state defaults to
    /// ShortcutActivationState, and the key stroke to Key in Custom or the default text stroke
    /// otherwise. Modifier flags left null are passed to the base as null.
    /// </summary>
    private bool CheckShortcutApplicability(
        ShortcutActivationState? activationState = null,
        KeysStroke? key = null,
        bool? useControl = null,
        bool? useAlt = null,
        bool? useShift = null,
        bool? useWin = null
    )
    {
        var actualActivationState = activationState ?? ShortcutActivationState;
        var enabled = actualActivationState != ShortcutActivationState.Deactivated;
        // For example, the setter passing Deactivated with no key yields enabled false and tests
        // the default text stroke.
        var actualKeyStroke = key ?? (actualActivationState == ShortcutActivationState.Custom ? Key : ShortcutKey.DefaultTextShortcutKey.KeyStroke);

        return IsShortcutApplicable(enabled, actualKeyStroke, useControl, useAlt, useShift, useWin);
    }

    /// <summary>
    /// Reports a clash only while enabled. In Default it matches only the default text shortcut, in
    /// Custom only the current combination, and Deactivated matches nothing.
    /// </summary>
    public override bool IsUsedByThis(ShortcutKey newShortcutKey) =>
        IsEnabled
        && ShortcutActivationState switch
        {
            ShortcutActivationState.Default when newShortcutKey == ShortcutKey.DefaultTextShortcutKey => true,
            ShortcutActivationState.Custom when newShortcutKey == ShortcutKey => true,
            _ => false,
        };

    public override void Dispose()
    {
        // Base resources are released first, then this class's subscriptions.
        base.Dispose();
        compositeDisposable.Dispose();
    }
}

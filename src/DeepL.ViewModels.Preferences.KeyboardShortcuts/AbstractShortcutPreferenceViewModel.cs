/*
 * Holds one configurable keyboard shortcut: a key stroke, four modifier flags and an enabled flag,
 * each bindable and checked before it changes. The setters call OnCheckShortcutValidity or
 * OnIsEnabledChanged, which test the candidate through IsShortcutApplicable against the key
 * converter, the reserved-shortcut list and the parent page. A rejected value is not applied; a
 * notification is published instead. An accepted change enables the shortcut and calls the
 * subclass's Save. An enabled combination can only pass once SetParent has attached the page, and
 * the refresh methods write the backing fields directly, bypassing validation and saving.
 */
using DeepL.Models.Shortcuts;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Native;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.Notifications;
using MrMeeseeks.ResXToViewModelGenerator;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;

namespace DeepL.ViewModels.Preferences.KeyboardShortcuts;

public abstract class AbstractShortcutPreferenceViewModel : ViewModelBase, IKeyboardShortcutPreferenceViewModel, IScopeInstance
{
    protected AbstractShortcutPreferenceViewModel(ShortcutKey shortcutKey,
                                                  bool isEnabled,
                                                  IEventPublisher eventPublisher,
                                                  IShortcutTextsProvider textsProvider,
                                                  ICurrentTextsViewModel currentTextsViewModel,
                                                  IReservedShortcuts reservedShortcuts,
                                                  IHaveMainScheduler haveMainScheduler)
    {
        this.eventPublisher = eventPublisher;
        this.textsProvider = textsProvider;
        this.currentTextsViewModel = currentTextsViewModel;
        this.reservedShortcuts = reservedShortcuts;
        key = shortcutKey.KeyStroke;

        // Loads the initial values straight into the fields, so no validation, notification or
        // Save runs during construction; isEnabled starts false, so IsEnabled is raised here only
        // when the passed flag is true.
        RefreshWithoutSave(shortcutKey, isEnabled);

        // Revert hands restoring the combination to the subclass, then persists whatever that
        // leaves in place.
        RevertCommand = new SimpleCommand(() =>
                                          {
                                              ResetShortcutCombination();
                                              Save();
                                          });

        HintCommand = new SimpleCommand(PerformHintAction);

        // HintText is built from the current localized texts, so a language change re-raises it on
        // the main scheduler; the subscription lasts until Dispose.
        currentTextsViewModel.ObserveProperty(x => x.CurrentTexts)
                             .ObserveOn(haveMainScheduler.MainScheduler)
                             .Subscribe(_ => RaisePropertyChanged(nameof(HintText)))
                             .DisposeLaterBy(compositeDisposable);
    }

    private readonly IEventPublisher eventPublisher;
    private readonly IShortcutTextsProvider textsProvider;
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly IReservedShortcuts reservedShortcuts;

    private readonly CompositeDisposable compositeDisposable = new();

    /// <summary>
    /// Set by SetParent and used to reject combinations that a sibling shortcut already holds;
    /// cleared on Dispose.
    /// </summary>
    private IKeyboardShortcutsPreferencesPageViewModel? parentViewModel;

    /// <summary>
    /// Lazily filled by CurrentTexts and cleared on Dispose.
    /// </summary>
    private IShortcutPreferenceTexts? shortcutPreferenceTexts;

    private bool isEnabled;

    private bool useControl;
    private bool useAlt;
    private bool useShift;
    private bool useWin;

    public bool IsEnabled
    {
        get => isEnabled;
        set
        {
            if (value == isEnabled)
            {
                return;
            }

            // OnIsEnabledChanged returns true to cancel: the field keeps its old value and only
            // the notification goes out.
            if (OnIsEnabledChanged(value))
            {
                return;
            }

            // Save runs only when the flag really changed.
            if (SetAndRaisePropertyChanged(ref isEnabled, value))
            {
                Save();
            }
        }
    }

    private KeysStroke key;

    public virtual bool IsEditable { get; } = true;

    public abstract KeyboardShortcutPreferenceUsage Usage { get; }

    public abstract bool IsVisible { get; }

    public IShortcutPreferenceTexts CurrentTexts
    {
        get
        {
            // Texts for this Usage are fetched once and cached; a null result is not cached, so
            // the next read asks the provider again before throwing.
            var shortcutTexts = shortcutPreferenceTexts ?? (shortcutPreferenceTexts = textsProvider.GetTexts(Usage));
            return shortcutTexts ?? throw new ArgumentNullException($"Missing texts for shortcut {Usage.ToString()}");
        }
    }

    public KeysStroke Key
    {
        get => key;
        set
        {
            // The candidate is the new key with the current modifiers; if it fails, the value is
            // dropped and the notification has already been published.
            if (value == key || !OnCheckShortcutValidity(value, useControl, useAlt, useShift, useWin))
            {
                return;
            }

            if (SetAndRaisePropertyChanged(ref key, value))
            {
                // KeyText derives from Key, so it is raised separately after the change is
                // handled.
                OnShortcutChanged(key, useControl, useAlt, useShift, useWin);
                RaisePropertyChanged(nameof(KeyText));
            }
        }
    }

    public bool UseControl
    {
        get => useControl;
        set
        {
            // Same pattern as Key, with only this modifier swapped into the candidate; UseAlt,
            // UseShift and UseWin follow it too.
            if (value == useControl || !OnCheckShortcutValidity(key, value, useAlt, useShift, useWin))
            {
                return;
            }

            if (SetAndRaisePropertyChanged(ref useControl, value))
            {
                OnShortcutChanged(key, useControl, useAlt, useShift, useWin);
            }
        }
    }

    public bool UseAlt
    {
        get => useAlt;
        set
        {
            if (value == useAlt || !OnCheckShortcutValidity(key, useControl, value, useShift, useWin))
            {
                return;
            }

            if (SetAndRaisePropertyChanged(ref useAlt, value))
            {
                OnShortcutChanged(key, useControl, useAlt, useShift, useWin);
            }
        }
    }

    public bool UseShift
    {
        get => useShift;
        set
        {
            if (value == useShift || !OnCheckShortcutValidity(key, useControl, useAlt, value, useWin))
            {
                return;
            }

            if (SetAndRaisePropertyChanged(ref useShift, value))
            {
                OnShortcutChanged(key, useControl, useAlt, useShift, useWin);
            }
        }
    }

    public bool UseWin
    {
        get => useWin;
        set
        {
            if (value == useWin || !OnCheckShortcutValidity(key, useControl, useAlt, useShift, value))
            {
                return;
            }

            if (SetAndRaisePropertyChanged(ref useWin, value))
            {
                OnShortcutChanged(key, useControl, useAlt, useShift, useWin);
            }
        }
    }

    /// <summary>
    /// Falls back to an empty string when the converter returns no text for the key.
    /// </summary>
    public virtual string KeyText => HotkeyShortcutConverter.Convert(Key)?.ToUpper() ?? "";

    /// <summary>
    /// Built fresh on each read from the current key and modifier fields.
    /// </summary>
    public ShortcutKey ShortcutKey => new(Key, UseControl, UseAlt, UseShift, UseWin);

    public ICommand RevertCommand { get; }

    public ICommand HintCommand { get; }

    /// <summary>
    /// Pairs the hint sentence with an underlined link part that runs HintCommand when clicked.
    /// </summary>
    public UiString HintText => new(CurrentTexts.Hint,
                                    new UiStringWithHyperLinkPart(CurrentTexts.HintLinkText, "PreferencesWindow_ShortcutsPage_GeneralSettings")
                                    {
                                        HyperLinkCommand = HintCommand,
                                        Underline = true
                                    });

    protected abstract void PerformHintAction();

    public abstract void Reset();

    public abstract void Save();

    public abstract void ResetShortcutCombination();

    /// <summary>
    /// Lets subclasses reload combination and enabled flag without validation or saving.
    /// </summary>
    protected void Refresh(ShortcutKey shortcutKey, bool enabled)
    {
        RefreshWithoutSave(shortcutKey, enabled);
    }

    /// <summary>
    /// Reloads only the combination and leaves the enabled flag as it is.
    /// </summary>
    protected void ResetToKey(ShortcutKey shortcutKey)
    {
        RefreshWithoutSave(shortcutKey);
    }

    private void RefreshWithoutSave(ShortcutKey shortcutKey, bool enabled)
    {
        RefreshWithoutSave(shortcutKey);

        if (isEnabled != enabled)
        {
            isEnabled = enabled;
            RaisePropertyChanged(nameof(IsEnabled));
        }
    }

    /// <summary>
    /// Writes the fields and raises each property without the setters, so no validation,
    /// OnShortcutChanged or Save runs; KeyText is raised with Key because it derives from it.
    /// </summary>
    protected void RefreshWithoutSave(ShortcutKey shortcutKey)
    {
        key = shortcutKey.KeyStroke;
        RaisePropertyChanged(nameof(Key));
        RaisePropertyChanged(nameof(KeyText));

        useControl = shortcutKey.UseControlKey;
        RaisePropertyChanged(nameof(UseControl));

        useAlt = shortcutKey.UseAltKey;
        RaisePropertyChanged(nameof(UseAlt));

        useShift = shortcutKey.UseShiftKey;
        RaisePropertyChanged(nameof(UseShift));

        useWin = shortcutKey.UseWinKey;
        RaisePropertyChanged(nameof(UseWin));
    }

    public virtual bool IsUsedByThis(ShortcutKey newShortcutKey)
    {
        // A disabled shortcut never claims its combination, so siblings may take the keys of a
        // disabled one.
        return IsEnabled && ShortcutKey == newShortcutKey;
    }

    public void SetParent(IKeyboardShortcutsPreferencesPageViewModel parent)
    {
        parentViewModel = parent;
    }

    /// <summary>
    /// Each null argument falls back to the current field. Checks run in order: the key must be
    /// valid to the converter; a disabled shortcut is then accepted whatever its modifiers;
    /// otherwise it needs a modifier, must not be reserved, and the parent must confirm no sibling
    /// holds it. Example: valid key, enabled, no modifiers gives false at the modifier check.
    /// </summary>
    protected bool IsShortcutApplicable(bool? isEnabled = null,
                                        KeysStroke? key = null,
                                        bool? useControl = null,
                                        bool? useAlt = null,
                                        bool? useShift = null,
                                        bool? useWin = null)
    {
        var isEnabledValue = isEnabled ?? this.isEnabled;
        var keyValue = key ?? this.key;
        var useControlValue = useControl ?? this.useControl;
        var useAltValue = useAlt ?? this.useAlt;
        var useShiftValue = useShift ?? this.useShift;
        var useWinValue = useWin ?? this.useWin;

        if (!HotkeyShortcutConverter.IsValid(keyValue))
        {
            return false;
        }

        if (!isEnabledValue)
        {
            return true;
        }

        var shortcut = new ShortcutKey(keyValue, useControlValue, useAltValue, useShiftValue, useWinValue);

        if (!shortcut.HasModifier)
        {
            return false;
        }

        if (reservedShortcuts.IsReservedShortcut(shortcut))
        {
            return false;
        }

        // Without a parent the comparison with true fails, so enabled combinations are rejected
        // until SetParent has run.
        return parentViewModel?.IsShortcutApplicable(this, shortcut) == true;
    }

    /// <summary>
    /// Returns true to cancel. Enabling checks the stored combination in full, while disabling
    /// passes whenever the key is valid; the notification names the current combination.
    /// </summary>
    protected virtual bool OnIsEnabledChanged(bool value)
    {
        if (!IsShortcutApplicable(isEnabled: value))
        {
            SendInvalidShortcutNotification(ShortcutKey);
            return true;
        }

        return false;
    }

    /// <summary>
    /// If the shortcut was off, enabling runs the full check, which can still fail and leave it off
    /// with a notification; Save is called either way.
    /// </summary>
    protected virtual void OnShortcutChanged(KeysStroke keyValue, bool ctrlValue, bool altValue, bool shiftValue, bool winValue)
    {
        IsEnabled = true;
        Save();
    }

    /// <summary>
    /// Uses the current enabled flag, so while disabled only the key's validity decides; on failure
    /// it notifies and returns false.
    /// </summary>
    protected virtual bool OnCheckShortcutValidity(KeysStroke keyValue, bool ctrlValue, bool altValue, bool shiftValue, bool winValue)
    {
        if (!IsShortcutApplicable(key: keyValue, useControl: ctrlValue,
                                  useAlt: altValue, useShift: shiftValue,
                                  useWin: winValue))
        {
            var shortcut = new ShortcutKey(keyValue, ctrlValue, altValue, shiftValue, winValue);
            SendInvalidShortcutNotification(shortcut);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Message choice: a missing modifier first, then a system-reserved combination, and any other
    /// failure is reported as taken by another shortcut.
    /// </summary>
    protected void SendInvalidShortcutNotification(ShortcutKey invalidShortcut)
    {
        var texts = currentTextsViewModel.CurrentTexts;

        if (!invalidShortcut.HasModifier)
        {
            eventPublisher.Publish(new Notification(texts.settings_shortcut_missing_modifier_key));
            return;
        }

        // The readable form is inserted into the localized template.
        var readableShortcut = invalidShortcut.ToHumanReadableString(currentTextsViewModel);
        eventPublisher.Publish(reservedShortcuts.IsReservedShortcut(invalidShortcut)
                                   ? new Notification(string.Format(texts.settings_shortcut_already_exists_system, readableShortcut))
                                   : new Notification(string.Format(texts.settings_shortcut_already_exists_deepl, readableShortcut)));
    }

    /// <summary>
    /// Drops the parent reference and the cached texts and ends the text subscription.
    /// </summary>
    public virtual void Dispose()
    {
        parentViewModel = null;
        shortcutPreferenceTexts = null;
        compositeDisposable.Dispose();
    }
}

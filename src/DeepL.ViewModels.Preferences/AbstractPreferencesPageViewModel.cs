/*
 * Base for each preferences page: it keeps the selection flag, re-raises Title on the main
 * scheduler when the localized texts change, and derives an automation id from the concrete type
 * name. Lifecycle hooks are empty by default, so a page overrides only the ones it needs, and
 * Dispose ends the title subscription.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Preferences.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Preferences;

internal abstract class AbstractPreferencesPageViewModel : ViewModelBase, IPreferencesPageViewModel
{
    private const string automationIdPrefix = "PreferencesWindow";
    private const string titleButtonAutomationIdSuffix = "PageButton";

    private bool isSelected;

    protected AbstractPreferencesPageViewModel(ICurrentTextsViewModel currentTextsViewModel,
                                               IHaveMainScheduler haveMainScheduler)
    {
        CurrentTextsViewModel = currentTextsViewModel;

        currentTextsViewModel.ObserveProperty(x => x.CurrentTexts)
                             .ObserveOn(haveMainScheduler.MainScheduler)
                             .Subscribe(_ => RaisePropertyChanged(nameof(Title)))
                             .DisposeLaterBy(compositeDisposable);
    }

    private readonly CompositeDisposable compositeDisposable = new();

    public abstract string Title { get; }

    public abstract int Index { get; }

    public abstract ShowPreferencePage ShowPreferencePage { get; }

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    public virtual string AutomationId => DetermineTitleButtonAutomationId();

    public virtual bool IsVisible => true;

    public bool IsSelected
    {
        get => isSelected;
        // Raises a change only when the value differs; the window view model flips it when
        // selection moves.
        set => SetAndRaisePropertyChanged(ref isSelected, value);
    }

    public abstract void Reset();

    public virtual void OnShow()
    {
    }

    public virtual void OnItemClick()
    {
    }

    public virtual void OnPreferencesShow()
    {
    }

    public virtual void OnPreferencesClose()
    {
    }

    public virtual void OnHide()
    {
    }

    /// <summary>
    /// Replace removes every occurrence, in this order, so the longest suffix goes first. Example:
    /// KeyboardShortcutsPreferencesPageViewModel becomes KeyboardShortcuts, giving
    /// PreferencesWindow_KeyboardShortcuts_PageButton.
    /// </summary>
    private string DetermineTitleButtonAutomationId() => $"{automationIdPrefix}_{GetType().Name.Replace("PreferencesPageViewModel", string.Empty).Replace("PageViewModel", string.Empty).Replace("ViewModel", string.Empty)}_{titleButtonAutomationIdSuffix}";

    public virtual void Dispose()
    {
        compositeDisposable.Dispose();
    }
}

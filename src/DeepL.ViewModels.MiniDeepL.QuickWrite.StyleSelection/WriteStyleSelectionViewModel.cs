/*
 * Backs the Quick Write style picker with a two-step selection: SelectStyleCommand only toggles a
 * pending item in the content or tone list, and ApplySelectionCommand or ResetSelectionCommand
 * commits to SelectedStyle. A commit that changes the style stores it as the last used one and
 * hands it to the statistic sender. Every commit pushes a flag telling subscribers whether the
 * style really changed. Construction and SetInitialWriteStyle preselect the item matching the
 * stored or requested style.
 */
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.ViewModels.Helper;
using DeepL.Models.ContextualPopup;
using DeepL.Models.Write;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection;

/// <inheritdoc cref="IWriteStyleSelectionViewModel"/>
internal class WriteStyleSelectionViewModel : ViewModelBase, IWriteStyleSelectionViewModel, IScopeInstance
{
    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    /// <summary>
    /// Emits true after a commit that changed the style and false after one that kept it.
    /// </summary>
    public IObservable<bool> ObserveRetryRequestOnStyleChange => requestRetryOnStyleChange.AsObservable();
    private readonly ISubject<bool> requestRetryOnStyleChange = new Subject<bool>();

    public ObservableCollection<IWriteStyleItemViewModel> StyleScopedItems { get; }
    public ObservableCollection<IWriteStyleItemViewModel> ToneScopedItems { get; }

    private readonly IMiniDeepLViewModel miniDeepLViewModel;
    /// <summary>
    /// Pending choice shown as selected; null means none, and it may differ from SelectedStyle
    /// until applied.
    /// </summary>
    private IWriteStyleItemViewModel currentSelectedStyleItem;
    private readonly IQuickWriteStatisticSender quickWriteStatisticSender;
    private readonly IMiniDeepLLogger miniDeepLLogger;
    private readonly IContextualPopupPreferencesHandling contextualPopupPreferencesHandling;
    private WriteStyle selectedStyle;

    public WriteStyleSelectionViewModel(
        IMiniDeepLViewModel miniDeepLViewModel,
        ICurrentTextsViewModel currentTextsViewModel,
        IWriteStyleItemsProvider stylesProvider,
        IQuickWriteStatisticSender quickWriteStatisticSender,
        IMiniDeepLLogger miniDeepLLogger,
        IContextualPopupPreferencesHandling contextualPopupPreferencesHandling)
    {
        CurrentTextsViewModel = currentTextsViewModel;
        this.miniDeepLViewModel = miniDeepLViewModel;
        this.quickWriteStatisticSender = quickWriteStatisticSender;
        this.miniDeepLLogger = miniDeepLLogger;
        this.contextualPopupPreferencesHandling = contextualPopupPreferencesHandling;

        selectedStyle = contextualPopupPreferencesHandling.LastUsedQuickWriteStyle.ToEnum();

        StyleScopedItems = stylesProvider.GetWriteStyles(WriteStyleScope.Content);
        ToneScopedItems = stylesProvider.GetWriteStyles(WriteStyleScope.Tone);

        ResetSelectionCommand = new SimpleCommand(ResetStyle);
        ApplySelectionCommand = new SimpleCommand(ApplyStyle);
        SelectStyleCommand = new SimpleCommandWithParameter<IWriteStyleItemViewModel>(SelectStyle);

        SelectStyleInItemsList();
    }

    public WriteStyle SelectedStyle
    {
        get => selectedStyle;
        // Preferences and statistic sender change only on a new value, but the subject fires on
        // every assignment.
        private set
        {
            var updated = false;
            if (SetAndRaisePropertyChanged(ref selectedStyle, value))
            {
                quickWriteStatisticSender.CurrentWriteStyle = value;
                contextualPopupPreferencesHandling.LastUsedQuickWriteStyle = SelectedStyle.ToValue();
                updated = true;
            }

            requestRetryOnStyleChange.OnNext(updated);
        }
    }

    public ICommand ResetSelectionCommand { get; }
    public ICommand ApplySelectionCommand { get; }
    public ICommand SelectStyleCommand { get; }

    /// <summary>
    /// Toggle: choosing the pending item again deselects it and leaves nothing pending; choosing
    /// another unselects the old one. SelectedStyle stays unchanged.
    /// </summary>
    private void SelectStyle(IWriteStyleItemViewModel newValue)
    {
        if (currentSelectedStyleItem is not null)
        {
            currentSelectedStyleItem.IsSelected = false;
            // Compared by style, not reference.
            if (currentSelectedStyleItem.Style == newValue.Style)
            {
                currentSelectedStyleItem = null!;
                miniDeepLLogger.Info("Select no style");
                return;
            }
        }

        newValue.IsSelected = true;
        currentSelectedStyleItem = newValue;
        miniDeepLLogger.Info("Selected style " + currentSelectedStyleItem.DisplayName);
    }

    /// <summary>
    /// Uses the pending item's name only when a non-default style is committed and an item is
    /// pending; otherwise the plain label.
    /// </summary>
    public string GetSelectedStyleDisplayName()
    {
        if (SelectedStyle != WriteStyle.Default && currentSelectedStyleItem is not null)
        {
            return string.Format(CurrentTextsViewModel.CurrentTexts.miniDeepL_quickWrite_style_with_selection_button, currentSelectedStyleItem.DisplayName);
        }

        return CurrentTextsViewModel.CurrentTexts.miniDeepL_quickWrite_style_button;
    }

    /// <summary>
    /// Writes the field directly, bypassing the setter, so no flag is pushed and the statistic
    /// sender keeps its style; a Default request falls back to the stored style.
    /// </summary>
    public void SetInitialWriteStyle(WriteStyle writeRequestWriteStyle)
    {
        selectedStyle = writeRequestWriteStyle != WriteStyle.Default
            ? writeRequestWriteStyle
            : contextualPopupPreferencesHandling.LastUsedQuickWriteStyle.ToEnum();

        SelectStyleInItemsList();
        contextualPopupPreferencesHandling.LastUsedQuickWriteStyle = selectedStyle.ToValue();
    }

    private void ResetStyle()
    {
        miniDeepLLogger.Info("Resetting style selection");

        // Committed through the setter, so Default is persisted and a flag pushed before the
        // pending item is cleared.
        SelectedStyle = WriteStyle.Default;
        if (currentSelectedStyleItem is not null)
        {
            currentSelectedStyleItem.IsSelected = false;
        }

        currentSelectedStyleItem = null!;
        miniDeepLViewModel.ResetMinimumWindowSize();
        quickWriteStatisticSender.SendQuickWriteStatistic(MiniDeepLQuickWriteStatistic.Action.StyleSelectionReset);
    }

    private void ApplyStyle()
    {
        miniDeepLLogger.Info("Applying style selection");

        // With nothing pending, Apply commits Default, just like Reset.
        SelectedStyle = currentSelectedStyleItem?.Style ?? WriteStyle.Default;
        miniDeepLViewModel.ResetMinimumWindowSize();
        quickWriteStatisticSender.SendQuickWriteStatistic(MiniDeepLQuickWriteStatistic.Action.StyleSelectionApply);
    }

    /// <summary>
    /// Searches content items first, then tone items; Default or an unmatched style leaves any
    /// pending item as it was.
    /// </summary>
    private void SelectStyleInItemsList()
    {
        if (SelectedStyle != WriteStyle.Default)
        {
            var selectedItem = StyleScopedItems.FirstOrDefault(vm => vm.Style == SelectedStyle);
            selectedItem ??= ToneScopedItems.FirstOrDefault(vm => vm.Style == SelectedStyle);

            if (selectedItem is not null)
            {
                currentSelectedStyleItem = selectedItem;
                currentSelectedStyleItem.IsSelected = true;
            }
        }
    }
}

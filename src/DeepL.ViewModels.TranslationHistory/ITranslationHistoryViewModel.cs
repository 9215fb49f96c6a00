/*
 * Declares the history panel's surface: its item view models, separate free and Pro lifetime
 * limits, loading, activity and account flags, a settable opt-in visibility flag, and commands to
 * clear, load, delete, open Pro and open settings.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.TranslationHistory;

public interface ITranslationHistoryViewModel
{
    TimeSpan MaxTranslationHistoryItemLifetimeFree { get; }

    TimeSpan MaxTranslationHistoryItemLifetimePro { get; }

    /// <summary>
    /// This is a read-only wrapper, so consumers can observe changes but cannot add or remove items
    /// through this property.
    /// </summary>
    ReadOnlyObservableCollection<ITranslationHistoryItemViewModel> TranslationHistoryItemViewModels { get; }

    ICurrentTextsViewModel CurrentTextsViewModel { get; }

    bool HasTranslationHistoryItems { get; }

    bool IsLoading { get; }

    bool IsTranslatorProAccount { get; }

    bool IsActive { get; }

    bool IsTranslationHistoryOptInOpen { get; set; }

    string FreeFooterToolTipText { get; }

    ICommand ClearHistoryCommand { get; }

    ICommand LoadTranslationHistoryItemCommand { get; }

    ICommand DeleteTranslationHistoryItemCommand { get; }

    ICommand OpenProCommand { get; }

    ICommand OpenSettingsCommand { get; }

    void PublishTranslationHistoryAmountStatistic();
}

/*
 * Wraps a culture view model as a list item for target language selection. The display name,
 * automation id and culture all come from the wrapped model, and only the suggested flag is
 * mutable.
 */
using System.Globalization;
using DeepL.ViewModels.Helper;
using JetBrains.Annotations;

namespace DeepL.ViewModels.Localization;

internal sealed class TargetLanguageViewModel : ViewModelBase, ITargetLanguageViewModel
{
    public CultureViewModel CultureViewModel { get; }

    bool suggestedLanguage;

    /// <summary>
    /// Raises PropertyChanged when set, so views update as the provider flags and unflags items.
    /// </summary>
    public bool IsSuggestedLanguage
    {
        get => suggestedLanguage;
        set => SetAndRaisePropertyChanged(ref suggestedLanguage, value);
    }

    public string DisplayName => CultureViewModel.DisplayName;

    /// <summary>
    /// The automation id is the culture view model's Name, not its display name, so it does not
    /// change with the UI language.
    /// </summary>
    public string AutomationId => CultureViewModel.Name;

    public CultureInfo CultureInfo => CultureViewModel.CultureInfo;

    public TargetLanguageViewModel(CultureViewModel cultureViewModel, bool isSuggestedLanguage)
    {
        CultureViewModel = cultureViewModel;
        // Set through the property, so the initial value also goes through
        // SetAndRaisePropertyChanged.
        IsSuggestedLanguage = isSuggestedLanguage;
    }
}

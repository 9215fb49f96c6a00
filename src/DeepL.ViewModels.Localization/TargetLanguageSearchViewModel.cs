/*
 * Filters target language items by whether their display name contains the current search text,
 * ignoring case. Matches are ordered by where the text first occurs in the name. Both delegates
 * read CurrentSearchValue each time they run, so changing the search text changes their results
 * without replacing them.
 */
using static System.StringComparison;
using JetBrains.Annotations;

namespace DeepL.ViewModels.Localization;

internal sealed class TargetLanguageSearchViewModel : Helper.ViewModelBase, ITargetLanguageSearchViewModel
{
    private string currentSearchValue = string.Empty;

    public string CurrentSearchValue
    {
        get => currentSearchValue;
        set => SetAndRaisePropertyChanged(ref currentSearchValue, value);
    }

    /// <summary>
    /// Items that are not target language view models never pass. With an empty search, Contains is
    /// true for every name, so all languages show.
    /// </summary>
    public Predicate<object?> LanguageFilter => item => item is ITargetLanguageViewModel languageVm
                                                        && languageVm.DisplayName.Contains(CurrentSearchValue, InvariantCultureIgnoreCase);

    /// <summary>
    /// An earlier match position sorts first. For example, the search "en" gives "English" index 0
    /// and "Slovenian" index 4, so English comes first. Items that match come before items that do
    /// not. With an empty search, every pair compares equal.
    /// </summary>
    public Comparison<object?> LanguageFilterSortComparison => (first, second) =>
    {
        if (first is not ITargetLanguageViewModel firstLanguageViewModel
            || second is not ITargetLanguageViewModel secondLanguageViewModel
            || string.IsNullOrEmpty(CurrentSearchValue))
        {
            return 0;
        }

        int firstIndex = firstLanguageViewModel.DisplayName.IndexOf(CurrentSearchValue, InvariantCultureIgnoreCase);
        int secondIndex = secondLanguageViewModel.DisplayName.IndexOf(CurrentSearchValue, InvariantCultureIgnoreCase);

        if (firstIndex >= 0 && secondIndex >= 0)
        {
            return firstIndex.CompareTo(secondIndex);
        }

        if (firstIndex >= 0)
        {
            return -1;
        }

        return secondIndex >= 0 ? 1 : 0;
    };
}

/*
 * Supplies a filter and a sort comparison for target language items, both driven by the current
 * search text.
 */
namespace DeepL.ViewModels.Localization;

public interface ITargetLanguageSearchViewModel
{
    Predicate<object> LanguageFilter { get; }

    Comparison<object> LanguageFilterSortComparison { get; }

    string CurrentSearchValue { get; set; }
}

using System.Globalization;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Localization;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using MrMeeseeks.ResXToViewModelGenerator;
using NanoByte.Common.Collections;

namespace DeepL.ViewModels.Localization;

/// <summary>
/// Maintains the ordered list of target languages, with the suggested ones first in preference
/// order and the rest sorted alphabetically by display name. The constructor seeds the list from
/// the stored suggested cultures and the supported languages. It then subscribes on the main
/// scheduler to preference changes, which reorder the list, and to language text changes, which
/// re-sort the non-suggested tail. AddSuggestedLanguage promotes an item and writes the resulting
/// suggested cultures back to the preferences. The list relies on all suggested items forming a
/// block at the front, which every reordering method here keeps.
/// </summary>
internal sealed class TargetLanguageProvider : ITargetLanguageProvider, IDisposable
{
    public ObservableCollectionEx<ITargetLanguageViewModel> TargetLanguages { get; } = [];

    private readonly CompositeDisposable compositeDisposable = new();
    private readonly IInstancePreferencesHandling instancePreferencesHandling;

    public TargetLanguageProvider(
        Func<CultureViewModel, bool, ITargetLanguageViewModel> languageViewModelFactory,
        IInstancePreferencesHandling instancePreferencesHandling,
        ICulturesViewModel culturesViewModel,
        IHaveMainScheduler haveMainScheduler,
        ICurrentTextsViewModel currentTextsViewModel)
    {
        this.instancePreferencesHandling = instancePreferencesHandling;

        CultureViewModel[] supportedTargetLanguages = culturesViewModel.SupportedTargetLanguages;

        #region Resolve favorites from preferences

        // Stored cultures that Find cannot resolve are dropped, and the stored order is kept.
        var resolvedPreferredLanguages = instancePreferencesHandling.SuggestedTargetLanguagesForComprehension.Select(culturesViewModel.Find)
                                                                    .Where(language => language != null)
                                                                    .Cast<CultureViewModel>()
                                                                    .ToArray();

        #endregion Resolve favorites from preferences

        // Except removes the preferred languages from the supported set, so no language appears
        // twice. The rest are sorted by display name.
        CultureViewModel[] alphabeticallyOrderedLanguages = supportedTargetLanguages.Except(resolvedPreferredLanguages)
                                                                                    .OrderBy(language => language.DisplayName)
                                                                                    .ToArray();

        // Preferred languages come from the resolved list, not the supported one, and are added
        // flagged as suggested.
        foreach (CultureViewModel resolvedPreferredLanguage in resolvedPreferredLanguages)
        {
            TargetLanguages.Add(languageViewModelFactory(resolvedPreferredLanguage, true));
        }

        foreach (CultureViewModel language in alphabeticallyOrderedLanguages)
        {
            TargetLanguages.Add(languageViewModelFactory(language, false));
        }

        // Preference changes from elsewhere are handled on the main scheduler, so the list is only
        // mutated there.
        instancePreferencesHandling.ObserveSuggestedTargetLanguagesForComprehensionChanges
                                   .ObserveOn(haveMainScheduler.MainScheduler)
                                   .Subscribe(OnExternalSuggestedTargetLanguageChanged)
                                   .DisposeLaterBy(compositeDisposable);

        // Changing the language texts can change display names, so the non-suggested part is
        // re-sorted.
        currentTextsViewModel.ObserveProperty(nameof(ICurrentTextsViewModel.CurrentTexts))
                             .ObserveOn(haveMainScheduler.MainScheduler)
                             .Subscribe(_ => SortNonSuggestedLanguages())
                             .DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// Promotes the item to the front. A move happens only when index &gt; 0: an item already first
    /// stays put, and an item not in the list (index -1) is not moved.
    /// </summary>
    public void AddSuggestedLanguage(ITargetLanguageViewModel suggestedViewModel)
    {
        // Move element in front
        int index = TargetLanguages.IndexOf(suggestedViewModel);

        if (index > 0)
        {
            TargetLanguages.Move(index, 0);
        }

        // Update marker and sort a possibly previously marked item
        if (!suggestedViewModel.IsSuggestedLanguage)
        {
            // The number of suggested items is capped at the length of DefaultSuggestedLanguages.
            // Because new items go to the front, the last flagged item is the oldest one. For
            // example, with a cap of 3, suggested A, B, C, and D moved to the front, the list
            // reads D, A, B, C. Then C is unflagged and D is flagged.
            if (TargetLanguages.Count(vm => vm.IsSuggestedLanguage) == CultureInfos.DefaultSuggestedLanguages.Length)
            {
                TargetLanguages.Last(vm => vm.IsSuggestedLanguage).IsSuggestedLanguage = false;
            }

            suggestedViewModel.IsSuggestedLanguage = true;
            // The sort is needed only when flags changed, because the unflagged item must leave
            // the suggested block. Promoting an item that is already suggested keeps the block
            // contiguous.
            SortNonSuggestedLanguages();
        }

        // Build array of cultures to store in the preferences
        CultureInfo[] filteredPreferenceArray = TargetLanguages.Where(vm => vm.IsSuggestedLanguage)
                                                               .Select(vm => vm.CultureInfo)
                                                               .ToArray();

        // Writing only when the sequence differs avoids a redundant preference update. If the
        // write comes back through the change observable, OnExternalSuggestedTargetLanguageChanged
        // sees equal sequences and returns.
        if (!filteredPreferenceArray.SequencedEquals(instancePreferencesHandling.SuggestedTargetLanguagesForComprehension))
        {
            instancePreferencesHandling.SuggestedTargetLanguagesForComprehension = filteredPreferenceArray;
        }
    }

    private void OnExternalSuggestedTargetLanguageChanged(CultureInfo[] newSuggestedLanguages)
    {
        // Compares the incoming sequence with the current suggested items in list order, so a pure
        // reorder also counts as a change.
        IEnumerable<CultureInfo> suggestedLanguages = TargetLanguages.Where(t => t.IsSuggestedLanguage)
                                                                     .Select(t => t.CultureInfo);

        if (newSuggestedLanguages.SequencedEquals(suggestedLanguages))
        {
            return;
        }

        // Cultures that are not in the list are silently dropped.
        ITargetLanguageViewModel[] targetLanguageViewModels = newSuggestedLanguages.Select(Find)
                                                                                   .OfType<ITargetLanguageViewModel>()
                                                                                   .ToArray();

        // Every item is reflagged, which clears the flag on items that are no longer suggested.
        foreach (ITargetLanguageViewModel vm in TargetLanguages)
        {
            vm.IsSuggestedLanguage = targetLanguageViewModels.Contains(vm);
        }

        var orderedLanguages = TargetLanguages.ToList();

        // Inserting at the front in reverse order restores the incoming order. For example, for
        // [X, Y], Y is moved to the front first, then X, giving X, Y, and then the rest.
        foreach (ITargetLanguageViewModel vm in targetLanguageViewModels.Reverse())
        {
            int index = orderedLanguages.IndexOf(vm);
            // An item already at index 0 needs no move, and index is never -1 because every view
            // model was found in this list.
            if (index > 0)
            {
                ITargetLanguageViewModel original = orderedLanguages[index];
                orderedLanguages.RemoveAt(index);
                orderedLanguages.Insert(0, original);
            }
        }

        // The whole reordered list is applied at once instead of through individual moves.
        TargetLanguages.ReplaceWith(orderedLanguages);

        SortNonSuggestedLanguages();
    }

    /// <summary>
    /// Assumes the suggested items occupy the first positions. Each non-suggested item, in display
    /// name order, is moved to the next slot after that block. For example, with 2 suggested items,
    /// the alphabetically first of the others goes to index 2, the next to index 3, and so on.
    /// </summary>
    private void SortNonSuggestedLanguages()
    {
        List<ITargetLanguageViewModel> nonSuggestedLanguages = TargetLanguages.Where(vm => !vm.IsSuggestedLanguage)
                                                                              .OrderBy(vm => vm.CultureViewModel.DisplayName)
                                                                              .ToList();

        int counterOffset = TargetLanguages.Count(vm => vm.IsSuggestedLanguage);

        foreach (ITargetLanguageViewModel languageViewModel in nonSuggestedLanguages)
        {
            int index = TargetLanguages.IndexOf(languageViewModel);
            if (index != counterOffset)
            {
                TargetLanguages.Move(index, counterOffset);
            }

            counterOffset++;
        }
    }

    /// <summary>
    /// Uses exact culture equality and returns the first match or null.
    /// </summary>
    public ITargetLanguageViewModel? Find(CultureInfo cultureInfo) => TargetLanguages.FirstOrDefault(vm => vm.CultureInfo.Equals(cultureInfo));

    /// <summary>
    /// Returns the first match in list order, so a suggested language wins over a similar one
    /// further down.
    /// </summary>
    public ITargetLanguageViewModel? FindSimilar(CultureInfo cultureInfo) => TargetLanguages.FirstOrDefault(vm => vm.CultureInfo.IsSimilarTo(cultureInfo));

    public void Dispose() => compositeDisposable.Dispose();
}

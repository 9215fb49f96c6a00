/*
 * Wraps every known culture in a CultureViewModel, sorted by name, and filters the supported
 * target languages out of that set. It also builds a separate entry for the operating system
 * language. That entry's display name is replaced with the current localized "default" text
 * whenever the texts change. Dispose ends this subscription.
 */
using System.Globalization;
using System.Reactive.Linq;
using DeepL.Models.Localization;
using DeepL.Utilities.Culture;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using JetBrains.Annotations;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Localization;

/// <inheritdoc />
internal class CulturesViewModel : ICulturesViewModel, IContainerInstance, IDisposable
{
    public CultureViewModel[] SupportedTargetLanguages { get; }

    public CultureViewModel[] AllLanguages { get; }

    public CultureViewModel DefaultSystemLanguage { get; }

    public CulturesViewModel(ICultures cultures,
        ICurrentCultureInfo currentCultureInfo,
        ICurrentTextsViewModel currentTextsViewModel,
        IHaveMainScheduler haveMainScheduler,
        Func<CultureInfo, CultureViewModel> cultureViewModelFactory)
    {
        AllLanguages = CultureInfos.All.Select(cultureViewModelFactory)
            .OrderBy(vm => vm.Name)
            .ToArray();
        // Filtering keeps the sorted order and reuses the same view model instances found in
        // AllLanguages.
        SupportedTargetLanguages = AllLanguages
            .Where(vm => cultures.SupportedTargetLanguages.Contains(vm.CultureInfo))
            .ToArray();
        // This is a separate instance from the matching AllLanguages entry, so the display name
        // overwrite does not show up there.
        DefaultSystemLanguage = cultureViewModelFactory(currentCultureInfo.OsCulture);

        // StartWith sets the overwrite once right away; later updates run on the main scheduler.
        currentTextsViewModel
            .ObserveProperty(nameof(ICurrentTextsViewModel.CurrentTexts))
            .StartWith(nameof(ICurrentTextsViewModel.CurrentTexts))
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => DefaultSystemLanguage.DisplayNameOverwrite = currentTextsViewModel.CurrentTexts.preferences_accessibility_language_default)
            .DisposeLaterBy(compositeDisposable);
    }

    [CanBeNull]
    public CultureViewModel Find(CultureInfo cultureInfo)
    {
        return AllLanguages.FirstOrDefault(viewModel => viewModel.CultureInfo.Equals(cultureInfo));
    }

    public CultureViewModel[] FindMany(CultureInfo[] cultureInfos)
    {
        // Find returns null for cultures missing from AllLanguages, and Cast keeps those nulls, so
        // the result has the same length as the input.
        return cultureInfos.Select(Find).Cast<CultureViewModel>().ToArray();
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }

    /// <summary>
    /// Disposes all subscriptions upon disposal
    /// </summary>
    private readonly System.Reactive.Disposables.CompositeDisposable compositeDisposable = [];
}

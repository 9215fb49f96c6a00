/*
 * Holds the target language of the quick-translate popup: the list of possible languages, the
 * chosen one, and whether the language picker popup is open. Changing the chosen language logs it,
 * records a SelectTargetLanguage statistic, refreshes the TargetLanguage and speech text bindings,
 * and schedules the language as a suggestion on the main scheduler. When a source language is
 * detected, UpdateTargetLanguageWithSourceLanguage moves the target away from it if they share a
 * language, falling back to German or British English. Requests to open the picker within 150 ms
 * of a close are ignored.
 */
using MrMeeseeks.ResXToViewModelGenerator;

using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;

using System.Collections.ObjectModel;
using System.Globalization;
using System.Reactive.Concurrency;
using DeepL.Models.Localization;
using DeepL.Models.Statistics.Domain;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;
using DeepL.Utilities.DI;
using DeepL.Utilities.Scheduling;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage;

internal sealed class QuickTranslateTargetLanguageViewModel : ViewModelBase, IQuickTranslateTargetLanguageViewModel, IQuickTranslateTargetLanguageProvider, IScopeInstance
{
    private ITargetLanguageViewModel chosenTargetLanguage;
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly IQuickTranslateTracker quickTranslateTracker;
    private readonly IMiniDeepLLogger miniDeepLLogger;
    private readonly ITargetLanguageProvider targetLanguageProvider;
    private readonly IHaveMainScheduler haveMainScheduler;
    private bool isTargetLanguagePopupOpen;
    /// <summary>
    /// Set on every close, including a close of an already closed popup, and read to block an
    /// immediate reopen.
    /// </summary>
    private DateTimeOffset? lastPopupCloseTimestamp;

    public ObservableCollection<ITargetLanguageViewModel> PossibleLanguages { get; }
    public required ITargetLanguageSearchViewModel TargetLanguageSearchViewModel { get; init; }

    public ITargetLanguageViewModel ChosenTargetLanguage
    {
        get => chosenTargetLanguage;
        set
        {
            if (SetAndRaisePropertyChanged(ref chosenTargetLanguage, value))
            {
                HandleTargetLanguageChange(value);
            }
        }
    }

    public CultureInfo TargetLanguage => ChosenTargetLanguage.CultureInfo;

    public bool IsTargetLanguagePopupOpen
    {
        get => isTargetLanguagePopupOpen;
        set
        {
            if (!value) // if popup is already closed, we remember the timestamp when it was closed
            {
                lastPopupCloseTimestamp = DateTimeOffset.Now;
            }
            
            // Example: the popup closes at t=0 ms; a request to open it at t=100 ms is dropped and
            // the flag stays false, while a request at t=200 ms opens it.
            if (value &&
                lastPopupCloseTimestamp is not null &&
                (DateTimeOffset.Now - lastPopupCloseTimestamp) <= TimeSpan.FromMilliseconds(150)) // but only if we print it open again after x ms to avoid immediate re-opening
            {
                return;
            }
            
            SetAndRaisePropertyChanged(ref isTargetLanguagePopupOpen, value);
        }
    }

    /// <summary>
    /// Fills the {0} placeholder of the localized template with the chosen language's display name.
    /// Observers are told to re-read it through UpdateSelectedTargetLanguageSpeechText whenever the
    /// chosen language changes.
    /// </summary>
    public string SelectedTargetLanguageSpeechText => currentTextsViewModel.CurrentTexts.speech_documents_chooseTargetLanguage.Replace("{0}", ChosenTargetLanguage.DisplayName);

    public QuickTranslateTargetLanguageViewModel(ICurrentTextsViewModel currentTextsViewModel, IQuickTranslateTrackerFactory trackerFactory, IMiniDeepLLogger miniDeepLLogger, IMiniDeepLViewModel miniDeepLViewModel, ITargetLanguageProvider targetLanguageProvider, IHaveMainScheduler haveMainScheduler)
    {
        this.currentTextsViewModel = currentTextsViewModel;
        this.quickTranslateTracker = trackerFactory.Create(miniDeepLViewModel.Request);
        this.miniDeepLLogger = miniDeepLLogger;
        this.targetLanguageProvider = targetLanguageProvider;
        this.haveMainScheduler = haveMainScheduler;
        PossibleLanguages = this.targetLanguageProvider.TargetLanguages;
        // Assigned to the field, bypassing the setter, so the initial language produces no log
        // entry, statistic or suggestion. The indexing needs TargetLanguages to be non-empty.
        this.chosenTargetLanguage = targetLanguageProvider.TargetLanguages[0];
    }
    
    private void HandleTargetLanguageChange(ITargetLanguageViewModel targetLanguageViewModel)
    {
        miniDeepLLogger.Info($"Select target language {targetLanguageViewModel.CultureInfo.Name}");
        
        quickTranslateTracker.RecordQuickTranslateStatistic(MiniDeepLQuickTranslateStatistic.Action.SelectTargetLanguage, targetLanguageViewModel.CultureInfo);
        
        UpdateSelectedTargetLanguageSpeechText();
        RaisePropertyChanged(nameof(TargetLanguage));
        AddSuggestedLanguage(targetLanguageViewModel);
    }

    private ITargetLanguageViewModel FindLanguageViewModel(CultureInfo cultureInfo)
    {
        // Three-step lookup: an exact culture match first, then the first culture that IsSimilarTo
        // the requested one, then the first possible language. The result is therefore never null
        // for a non-empty list.
        ITargetLanguageViewModel? languageViewModel = PossibleLanguages.FirstOrDefault(possibleLanguage => possibleLanguage.CultureInfo.Equals(cultureInfo));

        languageViewModel ??= PossibleLanguages.FirstOrDefault(possibleLanguage => possibleLanguage.CultureInfo.IsSimilarTo(cultureInfo));

        languageViewModel ??= PossibleLanguages[0];
        
        return languageViewModel;
    }

    public void UpdateTargetLanguageWithSourceLanguage(CultureInfo sourceTextLanguage)
    {
        CultureInfo originalTargetLanguage = TargetLanguage;

        // Example: the chosen target is German and the detected source is de-DE.
        // DetermineFirstTargetLanguage skips the German entries at the top of the list and returns
        // the first other one.
        CultureInfo firstTargetLanguage = DetermineFirstTargetLanguage(sourceTextLanguage);

        ITargetLanguageViewModel chosenTargetLanguage = FindLanguageViewModel(firstTargetLanguage);
        
        // If the entry that was found still equals the source culture exactly, English sources
        // switch to German and all others switch to British English.
        if (chosenTargetLanguage.CultureInfo.Equals(sourceTextLanguage))
        {
            chosenTargetLanguage = sourceTextLanguage.TwoLetterISOLanguageName.ToLowerInvariant().Equals("en")
                ? FindLanguageViewModel(CultureInfos.German)
                : FindLanguageViewModel(CultureInfos.EnglishGb);
        }

        // Goes through the setter, so a real change logs, records the statistic and schedules a
        // suggestion; setting the same language again does nothing.
        ChosenTargetLanguage = chosenTargetLanguage;

        // Compares against the culture read before the setter ran, so a suggestion is added here
        // only when the source language actually moved the target.
        if (!originalTargetLanguage.Equals(TargetLanguage))
        {
            AddSuggestedLanguage(ChosenTargetLanguage);
        }
    }

    private void AddSuggestedLanguage(ITargetLanguageViewModel suggestedViewModel)
    {
        // Deferred to the main scheduler, so the provider's language list is changed there rather
        // than inline in the current call.
        haveMainScheduler.MainScheduler.Schedule(() => targetLanguageProvider.AddSuggestedLanguage(suggestedViewModel));
    }

    private CultureInfo DetermineFirstTargetLanguage(CultureInfo sourceTextLanguage)
        {
            // The current choice is kept if the two-letter codes differ, for example a fr source
            // with a de-DE target. Regional variants count as the same language, so an en-US
            // source with an en-GB target goes on to the search below.
            if (!sourceTextLanguage.TwoLetterISOLanguageName.Equals(ChosenTargetLanguage.CultureInfo.TwoLetterISOLanguageName))
            {
                return ChosenTargetLanguage.CultureInfo;
            }

            // Walks the provider's list from the top and stops at the first entry whose two-letter
            // code differs from the source.
            int firstTargetLanguage = 0;

            while (targetLanguageProvider.TargetLanguages[firstTargetLanguage].CultureInfo.TwoLetterISOLanguageName.Equals(sourceTextLanguage.TwoLetterISOLanguageName))
            {
                firstTargetLanguage++;
            }

            return targetLanguageProvider.TargetLanguages[firstTargetLanguage].CultureInfo;
        }

    public void OpenTargetLanguagePopup(MiniDeepLQuickTranslateTrigger trigger)
    {
        miniDeepLLogger.Info("Open target language popup");
        // The statistic is recorded before the flag is set, so it is sent even when the 150 ms
        // guard then ignores the open.
        quickTranslateTracker.RecordQuickTranslateStatistic(MiniDeepLQuickTranslateStatistic.Action.OpenTargetLanguagePopup,
                                                            trigger: trigger);
        IsTargetLanguagePopupOpen = true;
    }

    public void CloseTargetLanguagePopup()
    {
        IsTargetLanguagePopupOpen = false;
    }

    private void UpdateSelectedTargetLanguageSpeechText()
    {
        RaisePropertyChanged(nameof(SelectedTargetLanguageSpeechText));
    }

}

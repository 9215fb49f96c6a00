/*
 * Backs an image translation screen: it holds the chosen OCR source language and translation
 * target language and starts text extraction and translation from a picked file, a dropped file or
 * a screen capture. The two language setters react to each other. When a new choice clashes with
 * the other side, the other side is changed, often to the previous value, which gives a swap.
 * Choices are written to instance preferences, and the saved source is read back at construction.
 * The constructor's three subscriptions run on the main scheduler and live in one composite
 * disposable that Dispose releases.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Localization;
using DeepL.Models.Messages;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.Ocr;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Preferences.Display;
using MrMeeseeks.ResXToViewModelGenerator;
using NanoByte.Common.Collections;

namespace DeepL.ViewModels.ImageTranslation;

/// <inheritdoc />
internal sealed class ImageTranslationViewModel : ViewModelBase, IImageTranslationViewModel
{
    private readonly IInstancePreferencesHandling instancePreferencesHandling;
    private readonly IHaveMainScheduler haveMainScheduler;
    /// <summary>
    /// Collects the three subscriptions made in the constructor so that Dispose can end them
    /// together.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly ICulturesViewModel culturesViewModel;
    private readonly ISupportedOcrLanguages supportedOcrLanguages;
    private readonly ICultures cultures;
    private readonly IEventAggregator eventAggregator;
    private readonly IImageTextExtractor imageTextExtractor;
    private readonly IFeatureUsageHistory featureUsageHistory;
    private readonly ITargetLanguageProvider targetLanguageProvider;

    /// <inheritdoc />
    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    /// <inheritdoc />
    public IShrinkModeViewModel ShrinkModeViewModel { get; }

    /// <inheritdoc />
    public required ITargetLanguageSearchViewModel TargetLanguageSearchViewModel { get; init; }

    /// <inheritdoc />
    public string SelectedSourceLanguageSpeechText =>
        CurrentTextsViewModel.CurrentTexts.speech_documents_chooseSourceLanguage.Replace("{0}", SelectedSourceLanguage.DisplayName);

    /// <inheritdoc />
    public string SelectedSourceLanguageDisplayName =>
        ShrinkModeViewModel.IsShrinkMode
            ? SelectedSourceLanguage.DisplayName.LimitLength(20)
            : SelectedSourceLanguage.DisplayName;

    /// <summary>
    /// Set directly by the constructor, which skips the setter's preference write and clash check
    /// during construction.
    /// </summary>
    private CultureViewModel selectedSourceLanguage;

    /// <inheritdoc />
    public CultureViewModel SelectedSourceLanguage
    {
        get => selectedSourceLanguage;
        set
        {
            // The previous source is captured before it is overwritten so that
            // DetermineBestSelectedTargetLanguage can offer it as the new target. For example,
            // with source English and target German, choosing German as source can move the target
            // to English.
            var oldSelectedSourceLanguage = selectedSourceLanguage;
            if (SetAndRaisePropertyChanged(ref selectedSourceLanguage, value))
            {
                // Runs after the new value is stored, because the clash check compares the new
                // source with the current target.
                DetermineBestSelectedTargetLanguage(oldSelectedSourceLanguage);
                RaisePropertyChanged(nameof(SelectedSourceLanguageSpeechText));
                RaisePropertyChanged(nameof(SelectedSourceLanguageDisplayName));
                // Persisted by culture name, so that TryLoadLastSavedSourceLanguage can restore it
                // when the next instance is built.
                instancePreferencesHandling.ImageTranslationLastSourceLanguage = value.CultureInfo.Name;
            }
        }
    }

    /// <inheritdoc />
    public IEnumerable<CultureViewModel> PossibleSourceLanguages { get; }

    /// <inheritdoc />
    public string SelectedTargetLanguageSpeechText =>
        CurrentTextsViewModel.CurrentTexts.speech_documents_chooseTargetLanguage
            .Replace("{0}", SelectedTargetLanguage.DisplayName);

    /// <summary>
    /// The field is non-nullable while the property is nullable; the setter's null guard keeps a
    /// selection in place.
    /// </summary>
    private ITargetLanguageViewModel selectedTargetLanguage;

    /// <inheritdoc />
    public ITargetLanguageViewModel? SelectedTargetLanguage
    {
        get => selectedTargetLanguage;
        set
        {
            // A null assignment is ignored, so the current target stays selected.
            if (value is null)
            {
                return;
            }

            var oldSelectedTargetLanguage = selectedTargetLanguage;
            if (SetAndRaisePropertyChanged(ref selectedTargetLanguage, value))
            {
                // Passes the old target's culture view model so the source can take it over when
                // the new target clashes with the current source. After such a change the two
                // sides differ, so the nested setter calls find no clash and the chain stops.
                DetermineBestSelectSourceLanguage(oldSelectedTargetLanguage.CultureViewModel);
                // Hands the newly chosen target to the provider as a suggestion. This is queued on
                // the main scheduler through AddSuggestedLanguage.
                AddSuggestedLanguage(selectedTargetLanguage);
                RaisePropertyChanged(nameof(SelectedTargetLanguageSpeechText));
                // Written after the clash handling. Any nested target change has already stored
                // its own name by this point, so this outer write is the last one.
                instancePreferencesHandling.ImageTranslationLastTargetLanguage = value.CultureInfo.Name;
            }
        }
    }

    /// <inheritdoc />
    public ObservableCollection<ITargetLanguageViewModel> PossibleTargetLanguages { get; }

    /// <inheritdoc />
    public ICommand SelectImageFileCommand { get; }

    /// <inheritdoc />
    public ICommand CaptureTextOnScreenCommand { get; }

    /// <inheritdoc />
    public ICommand ShowHowItWorksCommand { get; }

    /// <inheritdoc />
    public ICommand CloseNudgeCommand { get; }

    /// <inheritdoc />
    public ICommand ShowSettingsCommand { get; }

    private bool isNudgeShown;

    /// <inheritdoc />
    public bool IsNudgeShown
    {
        get => isNudgeShown;
        // Only CloseNudgeCommand hides the nudge after construction.
        private set => SetAndRaisePropertyChanged(ref isNudgeShown, value);
    }

    private string screenCaptureShortcutText;

    /// <inheritdoc />
    public string ScreenCaptureShortcutText
    {
        get => screenCaptureShortcutText;
        private set => SetAndRaisePropertyChanged(ref screenCaptureShortcutText, value);
    }

    private bool isScreenCaptureShortcutActivated;

    /// <inheritdoc />
    public bool IsScreenCaptureShortcutActivated
    {
        get => isScreenCaptureShortcutActivated;
        private set => SetAndRaisePropertyChanged(ref isScreenCaptureShortcutActivated, value);
    }

    /// <inheritdoc />
    public bool IsOcrAvailable => supportedOcrLanguages.SupportedLanguages.Any();

    /// <inheritdoc />
    public UiString OpenSettingsText =>
        new(CurrentTextsViewModel.CurrentTexts.imageTranslation_nudge_shortcutActivation,
            new UiStringPart(ScreenCaptureShortcutText) { FontWeight = UiStringWeight.SemiBold },
            new UiStringWithHyperLinkPart(CurrentTextsViewModel.CurrentTexts.imageTranslation_nudge_shortcutActivation_settings,
                "MainWindow_ImageTranslation_Nudge_Settings") { HyperLinkCommand = ShowSettingsCommand });

    public ImageTranslationViewModel(ICurrentTextsViewModel currentTextsViewModel, IShrinkModeViewModel shrinkModeViewModel, ICulturesViewModel culturesViewModel,
        ICultures cultures, IDisplayScreenCaptureView displayScreenCaptureView, IDisplayFeaturesModalView displayFeaturesModalView,
        IDisplayChooseFileDialog displayChooseFileDialog, IInstancePreferencesHandling instancePreferencesHandling,
        IDialogConfigurationHandling dialogConfigurationHandling, IHaveMainScheduler haveMainScheduler, ISupportedOcrLanguages supportedOcrLanguages,
        ISupportedImageFileExtensions supportedImageFileExtensions, IEventAggregator eventAggregator, IDisplayPreferencesView displayPreferencesView,
        IImageTextExtractor imageTextExtractor, IShortcutPreferencesHandling shortcutPreferencesHandling, IFeatureUsageHistory featureUsageHistory,
        ITargetLanguageProvider targetLanguageProvider)
    {
        CurrentTextsViewModel = currentTextsViewModel;
        ShrinkModeViewModel = shrinkModeViewModel;

        this.instancePreferencesHandling = instancePreferencesHandling;
        this.haveMainScheduler = haveMainScheduler;
        this.culturesViewModel = culturesViewModel;
        this.cultures = cultures;
        this.supportedOcrLanguages = supportedOcrLanguages;
        this.eventAggregator = eventAggregator;
        this.imageTextExtractor = imageTextExtractor;
        this.featureUsageHistory = featureUsageHistory;
        this.targetLanguageProvider = targetLanguageProvider;

        // The nudge starts visible until CloseNudgeCommand has stored that it was shown.
        isNudgeShown = !dialogConfigurationHandling.HasImageTranslationNudgeBeenShown;
        screenCaptureShortcutText = shortcutPreferencesHandling.ScreenCaptureKey.ToHumanReadableString(currentTextsViewModel);
        isScreenCaptureShortcutActivated = shortcutPreferencesHandling.IsScreenCaptureEnabled;

        // Keeps the shortcut text and its enabled flag in step with shortcut preference changes.
        // These are marshalled to the main scheduler because both setters raise property-changed
        // notifications.
        shortcutPreferencesHandling.ObserveScreenCaptureChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                ScreenCaptureShortcutText = shortcutPreferencesHandling.ScreenCaptureKey.ToHumanReadableString(currentTextsViewModel);
                IsScreenCaptureShortcutActivated = shortcutPreferencesHandling.IsScreenCaptureEnabled;
            })
            .DisposeLaterBy(compositeDisposable);

        // Maps each supported OCR language to a culture view model, drops languages with no match,
        // sorts by display name and materializes the list. Later Contains, First and Last calls
        // then work on a fixed list.
        PossibleSourceLanguages = this.supportedOcrLanguages.SupportedLanguages
            .Select(culturesViewModel.Find)
            .WhereNotNull()
            .OrderBy(vm => vm.DisplayName)
            .ToList();
        // Fallback chain: saved or best-match language, then the first possible source, then the
        // first target's culture. The last step covers an empty source list.
        selectedSourceLanguage = DetermineFirstSelectedSourceLanguage()
                                 ?? PossibleSourceLanguages.FirstOrDefault()
                                 ?? this.targetLanguageProvider.TargetLanguages.First().CultureViewModel;

        PossibleTargetLanguages = this.targetLanguageProvider.TargetLanguages;
        // The first target from the provider is selected through the field, so no clash check or
        // preference write happens here.
        selectedTargetLanguage = this.targetLanguageProvider.TargetLanguages[0];

        CaptureTextOnScreenCommand = new SimpleAsyncCommand(async () =>
        {
            // Passes the selected source culture as the only language for the capture, then routes
            // the capture result to the main window.
            var screenCaptureResult = await displayScreenCaptureView.ShowAsync(ScreenCaptureViewTrigger.ButtonClick, new[] { SelectedSourceLanguage.CultureInfo });
            displayScreenCaptureView.ShowResultInMainWindow(screenCaptureResult);
        });

        ShowHowItWorksCommand = new SimpleCommand(
            () => displayFeaturesModalView.Show(FeaturesModalOpenedFrom.MainWindow, FeaturesModalPageIdentifier.ImageTranslation));

        ShowSettingsCommand = new SimpleCommand(() => displayPreferencesView.Show(ShowPreferencePage.MainWindowPage));

        // Sends the statistic, hides the nudge and persists that it was shown, so the next
        // instance starts with it hidden.
        CloseNudgeCommand = new SimpleCommand(() =>
        {
            SendActionStatistic(ImageTranslationStatistic.Action.NudgeClosed);
            IsNudgeShown = false;
            dialogConfigurationHandling.HasImageTranslationNudgeBeenShown = true;
        });

        SelectImageFileCommand = new SimpleAsyncCommand(async () =>
        {
            // Ignores the click while an extraction is running; file drops use the same guard in
            // their filter.
            if (this.imageTextExtractor.IsExtracting)
            {
                return;
            }

            SendActionStatistic(ImageTranslationStatistic.Action.OpenedForFilePick);
            string? filepath = displayChooseFileDialog.Show(supportedImageFileExtensions.SupportedFileExtensions);
            // A null or empty path means no file was chosen, so nothing is recorded or extracted.
            if (string.IsNullOrEmpty(filepath))
            {
                return;
            }

            await StartImageExtractionAsync(filepath);
        });

        // Drops arriving during an extraction are filtered out. SelectMany awaits
        // StartImageExtractionAsync for each accepted drop and marks the request as coming from a
        // file drop.
        eventAggregator.Observe<ImageFileDropped>()
            .Where(_ => !imageTextExtractor.IsExtracting)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .SelectMany(async fileDrop =>
            {
                await StartImageExtractionAsync(fileDrop.Filepath, true);
                return Unit.Default;
            })
            .Subscribe()
            .DisposeLaterBy(compositeDisposable);

        // After a UI language change, both selections are re-raised so bindings reread their
        // display names and speech texts.
        currentTextsViewModel.ObserveProperty(nameof(ICurrentTextsViewModel.CurrentTexts))
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                RaisePropertyChanged(nameof(SelectedSourceLanguage));
                RaisePropertyChanged(nameof(SelectedTargetLanguage));
            })
            .DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// Prefers the language saved last time and otherwise uses the best match. Find may still
    /// return null, and the constructor then falls back further.
    /// </summary>
    private CultureViewModel? DetermineFirstSelectedSourceLanguage()
    {
        var hasLastTimeSelectedSourceLanguage = TryLoadLastSavedSourceLanguage();
        var source = hasLastTimeSelectedSourceLanguage
                     ?? DetermineSourceLanguageBasedOnBestMatch();
        return culturesViewModel.Find(source);
    }

    /// <summary>
    /// Order of preference: the first configured screen capture language, then English when no OCR
    /// language is supported, otherwise the first supported OCR language.
    /// </summary>
    private CultureInfo? DetermineSourceLanguageBasedOnBestMatch()
    {
        if (instancePreferencesHandling.ScreenCaptureLanguages.Any())
        {
            return instancePreferencesHandling.ScreenCaptureLanguages[0];
        }

        if (!supportedOcrLanguages.SupportedLanguages.Any())
        {
            return CultureInfos.English;
        }

        return supportedOcrLanguages.SupportedLanguages.First();
    }

    /// <summary>
    /// Returns null when no name was saved or when the saved code cannot be resolved to a culture.
    /// </summary>
    private CultureInfo? TryLoadLastSavedSourceLanguage()
    {
        string lastLanguage = instancePreferencesHandling.ImageTranslationLastSourceLanguage;
        if (string.IsNullOrWhiteSpace(lastLanguage))
        {
            return null;
        }

        if (!cultures.TryResolveLanguageCode(lastLanguage, out var resolvedLanguage))
        {
            return null;
        }

        return resolvedLanguage;
    }

    /// <summary>
    /// Runs after a source change. A clash means the same culture view model or the same two-letter
    /// ISO code, as with en-US against en-GB.
    /// </summary>
    private void DetermineBestSelectedTargetLanguage(CultureViewModel oldSourceLanguage)
    {
        if (selectedSourceLanguage.Equals(selectedTargetLanguage.CultureViewModel) ||
            selectedSourceLanguage.CultureInfo.TwoLetterISOLanguageName.Equals(SelectedTargetLanguage.CultureInfo.TwoLetterISOLanguageName))
        {
            // First choice is a target whose culture IsSimilarTo the old source, which gives a
            // swap.
            var sourceLanguage = PossibleTargetLanguages
                .FirstOrDefault(lang => lang.CultureViewModel.CultureInfo.IsSimilarTo(oldSourceLanguage.CultureInfo));
            if (sourceLanguage is not null)
            {
                SelectedTargetLanguage = sourceLanguage;
            }
            else if (!PossibleTargetLanguages.First().CultureViewModel.Equals(selectedSourceLanguage))
            {
                // Otherwise the first target is used, unless it equals the new source.
                SelectedTargetLanguage = PossibleTargetLanguages.First();
            }
            else
            {
                // Last resort when the first target equals the new source.
                SelectedTargetLanguage = PossibleTargetLanguages.Last();
            }
        }
    }

    /// <summary>
    /// Mirror of DetermineBestSelectedTargetLanguage, run after a target change. It checks the same
    /// two clash conditions.
    /// </summary>
    private void DetermineBestSelectSourceLanguage(CultureViewModel oldSelectedTargetLanguage)
    {
        if (SelectedSourceLanguage.Equals(selectedTargetLanguage.CultureViewModel) ||
            SelectedSourceLanguage.CultureInfo.TwoLetterISOLanguageName.Equals(selectedTargetLanguage.CultureInfo.TwoLetterISOLanguageName))
        {
            // The old target is reused directly only when it is also an OCR source language.
            if (PossibleSourceLanguages.Contains(oldSelectedTargetLanguage))
            {
                SelectedSourceLanguage = oldSelectedTargetLanguage;
                return;
            }

            // Next tries a source sharing the old target's two-letter code. Failing that, it takes
            // the first source unless that equals the new target, and otherwise the last source.
            var sourceLanguage = PossibleSourceLanguages
                .FirstOrDefault(src => src.CultureInfo.TwoLetterISOLanguageName.Equals(oldSelectedTargetLanguage.CultureInfo.TwoLetterISOLanguageName));
            if (sourceLanguage is not null)
            {
                SelectedSourceLanguage = sourceLanguage;
            }
            else if (!PossibleSourceLanguages.First().Equals(selectedTargetLanguage.CultureViewModel))
            {
                SelectedSourceLanguage = PossibleSourceLanguages.First();
            }
            else
            {
                SelectedSourceLanguage = PossibleSourceLanguages.Last();
            }
        }
    }

    private void AddSuggestedLanguage(ITargetLanguageViewModel suggestedViewModel)
    {
        // Queues the provider update on the main scheduler instead of running it inside the
        // setter.
        haveMainScheduler.MainScheduler.Schedule(() => targetLanguageProvider.AddSuggestedLanguage(suggestedViewModel));
    }

    private Task StartImageExtractionAsync(string file, bool fromFileDrop = false)
    {
        // Usage is recorded before the extraction starts, even if the extraction later fails.
        featureUsageHistory.RecordUsage(Features.ImageTranslation);

        // Reads both selections at call time and returns the extractor's task so the commands and
        // the drop pipeline can await it.
        return imageTextExtractor.DoExtractAndTranslateTextFromImageAsync(
            file,
            SelectedSourceLanguage.CultureInfo,
            SelectedTargetLanguage.CultureInfo,
            fromFileDrop);
    }

    private void SendActionStatistic(ImageTranslationStatistic.Action action)
    {
        // Statistics travel as events on the aggregator instead of being sent directly.
        eventAggregator.Publish(new ImageTranslationStatistic(action));
    }

    public void Dispose()
    {
        // Ends the shortcut, file-drop and text-change subscriptions.
        compositeDisposable.Dispose();
    }
}

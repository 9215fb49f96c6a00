/*
 * Backs the files-and-translation preferences page. Most properties read and write straight
 * through to instancePreferencesHandling or the translation history consent store. These cover the
 * document-translation save strategy and folder, history opt-in, and the chosen screen-capture OCR
 * languages, of which at most three can be kept. The constructor first replaces an empty save
 * folder with Documents. It then subscribes to consent, user, feature and text changes, and
 * finally builds the sorted OCR option list. Toggling any OCR option recomputes which options may
 * still be toggled, refreshes the summary texts and saves the selection. All subscriptions share
 * compositeDisposable and end in Dispose.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Input;
using DeepL.Models.DocTrans;
using DeepL.Models.Localization;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.TranslationHistory;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Ocr;
using DeepL.ViewModels.Preferences.Display;
using DeepL.ViewModels.TranslationHistory.Display;
using DeepL.Utilities.Constants;
using DeepL.Utilities.Culture;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Process;
using DeepL.Utilities.Scheduling;
using DeepL.Models.OptionsHandling;
using MrMeeseeks.ResXToViewModelGenerator;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace DeepL.ViewModels.Preferences.FilesAndTranslation;

internal sealed class FilesAndTranslationPreferencesPageViewModel : AbstractPreferencesPageViewModel, IFilesAndTranslationPreferencesPageViewModel
{
    /// <summary>
    /// This cap is applied when stored languages are loaded and again when deciding which options
    /// stay toggleable.
    /// </summary>
    private static readonly int maxSelectedOcrLanguages = 3;

    /// <summary>
    /// The user's Documents folder. It is used when the stored folder is empty and on Reset.
    /// </summary>
    private static readonly string defaultSelectedFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
    private readonly IInstancePreferencesHandling instancePreferencesHandling;
    private readonly ITranslationHistoryConsent translationHistoryConsent;
    private readonly IDisplayWritableFolderDialog displayWritableFolderDialog;
    private readonly ICurrentUser currentUser;
    private readonly IDisplayTranslationHistoryOptInDialog displayTranslationHistoryOptInDialog;
    private readonly IEventPublisher eventPublisher;
    private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();
    private readonly ObservableCollection<OcrLanguageSettingViewModel> ocrLanguageViewModels = new();
    private readonly ISupportedOcrLanguages supportedOcrLanguages;
    private readonly Func<CultureInfo, OcrLanguageSettingViewModel> ocrLanguageSettingViewModelFactory;
    private readonly ICurrentCultureInfo currentCultureInfo;
    private readonly IFileSystem fileSystem;
    
    private bool isOcrLanguagesPopupOpen;
    /// <summary>
    /// Holds the time of the last popup close. The IsOcrLanguagesPopupOpen setter uses it to ignore
    /// reopen requests that come within the grace time.
    /// </summary>
    private DateTimeOffset? lastPopupCloseTimestamp;
    
    public override string Title => CurrentTextsViewModel.CurrentTexts.preferences_filesAndTranslation_title;
    
    public override int Index => 3;
    
    public override ShowPreferencePage ShowPreferencePage => ShowPreferencePage.FilesAndTranslation;
    
    /// <summary>
    /// This property and IsAlwaysAskFolder act as a radio pair over one strategy value. Setting
    /// either to false does nothing. Setting it to true switches the strategy and notifies all four
    /// dependent properties, so the other button updates too.
    /// </summary>
    public bool IsSelectedFolder
    {
        get => instancePreferencesHandling.DocTransSaveFolderStrategy == DocTransSaveFolderStrategy.OpenAfterTranslation;
        set
        {
            if (value)
            {
                instancePreferencesHandling.DocTransSaveFolderStrategy = DocTransSaveFolderStrategy.OpenAfterTranslation;
                RaisePropertyChanges();
            }
        }
    }
    
    public bool IsAlwaysAskFolder
    {
        get => instancePreferencesHandling.DocTransSaveFolderStrategy == DocTransSaveFolderStrategy.AskWhereToSave;
        set
        {
            if (value)
            {
                instancePreferencesHandling.DocTransSaveFolderStrategy =
                    DocTransSaveFolderStrategy.AskWhereToSave;
                RaisePropertyChanges();
            }
        }
    }
    
    /// <summary>
    /// Writes and notifies only when the value actually differs from the stored folder.
    /// </summary>
    public string SelectedFolder
    {
        get => instancePreferencesHandling.DocTransSaveFolder;
        private set
        {
            if (instancePreferencesHandling.DocTransSaveFolder != value)
            {
                instancePreferencesHandling.DocTransSaveFolder = value;
                RaisePropertyChanges();
            }
        }
    }
    
    /// <summary>
    /// Can be true only under the fixed-folder strategy, when the folder is missing or not
    /// writable. With AskWhereToSave it is always false. It is re-evaluated for the view only when
    /// RaisePropertyChanges runs.
    /// </summary>
    public bool IsSelectedFolderInvalid
    {
        get
        {
            return IsSelectedFolder &&
                   (!fileSystem.IsDirectoryExists(SelectedFolder) || !fileSystem.IsDirectoryWritable(SelectedFolder));
        }
    }
    
    public ICommand SelectFolderCommand { get; }
    
    public ICommand OpenSelectedFolderCommand { get; }
    
    /// <summary>
    /// The setter raises no notification itself. This property is notified only by the
    /// consent-and-user subscription in the constructor.
    /// </summary>
    public bool IsTranslationHistoryEnabled
    {
        get => translationHistoryConsent.GetConsent(currentUser.User.UserId) ==
               TranslationHistoryUserConsentState.OptedIn;
        set
        {
            // A user on pro access for Text who enables history must confirm in a dialog. The
            // stored consent then follows the dialog's answer, and Opted_in is published only for
            // OptIn.
            if (currentUser.User.UserFeatures.IsUsingProAccessForProduct(UserProduct.Text) && value)
            {
                TranslationHistoryOptInResponse response = displayTranslationHistoryOptInDialog.Show();
                translationHistoryConsent.SetConsent(currentUser.User.UserId,
                    response == TranslationHistoryOptInResponse.OptIn
                        ? TranslationHistoryUserConsentState.OptedIn
                        : TranslationHistoryUserConsentState.OptedOut);
                if (response == TranslationHistoryOptInResponse.OptIn)
                {
                    eventPublisher.Publish(
                        new TranslationHistoryStatistic(TranslationHistoryStatistic.Action.Opted_in));
                }
            }
            else
            {
                // In every other case the consent is stored directly from the value.
                translationHistoryConsent.SetConsent(currentUser.User.UserId,
                    value
                        ? TranslationHistoryUserConsentState.OptedIn
                        : TranslationHistoryUserConsentState.OptedOut);
                if (value)
                {
                    eventPublisher.Publish(new TranslationHistoryStatistic(TranslationHistoryStatistic.Action.Opted_in));
                }
            }

            // A false value always takes the else branch above, so every disable publishes
            // Opted_out.
            if (!value)
            {
                eventPublisher.Publish(new TranslationHistoryStatistic(TranslationHistoryStatistic.Action.Opted_out));
            }
        }
    }
    
    public ReadOnlyObservableCollection<OcrLanguageSettingViewModel> PossibleOcrLanguages { get; }
    
    public string SelectedOcrLanguagesText
    {
        get => selectedOcrLanguagesText;
        private set => SetAndRaisePropertyChanged(ref selectedOcrLanguagesText, value);
    }
    
    public string? SelectedOcrLanguagesTooltipText
    {
        get => selectedOcrLanguagesTooltipText;
        private set => SetAndRaisePropertyChanged(ref selectedOcrLanguagesTooltipText, value);
    }
    
    public ICommand OpenOcrLanguagesPopupCommand { get; }
    
    /// <summary>
    /// A close is always applied and timestamped. An open is applied only if the popup has never
    /// closed or more than PopupCloseGraceTime has passed since the last close; otherwise the
    /// request is dropped and the popup stays shut.
    /// </summary>
    public bool IsOcrLanguagesPopupOpen
    {
        get => isOcrLanguagesPopupOpen;
        set
        {
            if (value == false)
            {
                lastPopupCloseTimestamp = DateTimeOffset.Now;
            }
            if (value == false || lastPopupCloseTimestamp == null ||
                DateTimeOffset.Now - lastPopupCloseTimestamp > AppConstants.PopupCloseGraceTime)
            {
                SetAndRaisePropertyChanged(ref isOcrLanguagesPopupOpen, value);
            }
        }
    }
    
    public bool IsOcrAvailable
    {
        get => isOcrAvailable;
        private set => SetAndRaisePropertyChanged(ref isOcrAvailable, value);
    }
    
    public bool IsTextTranslationAvailable
    {
        get => isTextTranslationAvailable;
        private set => SetAndRaisePropertyChanged(ref isTextTranslationAvailable, value);
    }
    
    public bool IsDocumentTranslationAvailable
    {
        get => isDocumentTranslationAvailable;
        private set => SetAndRaisePropertyChanged(ref isDocumentTranslationAvailable, value);
    }
    
    private bool isOcrAvailable;
    private bool isTextTranslationAvailable;
    private bool isDocumentTranslationAvailable;

    public FilesAndTranslationPreferencesPageViewModel(IInstancePreferencesHandling instancePreferencesHandling,
        IDisplayWritableFolderDialog displayWritableFolderDialog,
        ITranslationHistoryConsent translationHistoryConsent,
        ICurrentUser currentUser,
        IDisplayTranslationHistoryOptInDialog displayTranslationHistoryOptInDialog,
        IEventPublisher eventPublisher,
        IHaveMainScheduler haveMainScheduler,
        ISupportedOcrLanguages supportedOcrLanguages,
        Func<CultureInfo, OcrLanguageSettingViewModel> ocrLanguageSettingViewModelFactory,
        ICurrentCultureInfo currentCultureInfo,
        ICurrentUserFeatures currentUserFeatures,
        IProcessHelper processHelper,
        ICurrentTextsViewModel currentTextsViewModel,
        IFileSystem fileSystem) : base(currentTextsViewModel, haveMainScheduler)
    {
        this.instancePreferencesHandling = instancePreferencesHandling;
        this.displayWritableFolderDialog = displayWritableFolderDialog;
        this.translationHistoryConsent = translationHistoryConsent;
        this.currentUser = currentUser;
        this.displayTranslationHistoryOptInDialog = displayTranslationHistoryOptInDialog;
        this.eventPublisher = eventPublisher;
        PossibleOcrLanguages = new ReadOnlyObservableCollection<OcrLanguageSettingViewModel>(ocrLanguageViewModels);
        this.supportedOcrLanguages = supportedOcrLanguages;
        this.ocrLanguageSettingViewModelFactory = ocrLanguageSettingViewModelFactory;
        this.currentCultureInfo = currentCultureInfo;
        this.fileSystem = fileSystem;
        
        SelectFolderCommand = new SimpleCommand(SelectFolder);
        // Opens whatever SelectedFolder holds at the time the command runs.
        OpenSelectedFolderCommand = new SimpleCommand(() => processHelper.OpenFolder(SelectedFolder));
        OpenOcrLanguagesPopupCommand = new SimpleCommand(() => IsOcrLanguagesPopupOpen = true);

        // A null or empty stored folder is replaced by Documents, and that choice is written back
        // to the preferences.
        if (string.IsNullOrEmpty(SelectedFolder))
        {
            SelectedFolder = defaultSelectedFolder;
        }
        
        // Consent changes and user changes are merged into one signal. A new user means a
        // different user id, which changes the consent lookup in the getter.
        this.translationHistoryConsent.ObserveUserConsentChanges.SelectUnit()
            .Merge(this.currentUser.ObserveUserChanges.SelectUnit())
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => RaisePropertyChanged(nameof(IsTranslationHistoryEnabled)))
            .DisposeLaterBy(compositeDisposable);
        
        // StartWith applies the current features at once, so the availability flags are correct
        // before any change arrives.
        currentUserFeatures.ObserveUserFeatureChanges.StartWith(currentUserFeatures.UserFeatures)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(UpdateAvailabilities)
            .DisposeLaterBy(compositeDisposable);
        
        // The OCR summary texts are rebuilt from display names whenever the current texts change.
        CurrentTextsViewModel.ObserveProperty(nameof(CurrentTextsViewModel.CurrentTexts))
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => UpdateSelectedLanguagesTexts())
            .DisposeLaterBy(compositeDisposable);

        // Runs after the subscriptions above. The per-option subscriptions it creates are not
        // moved onto the main scheduler.
        LoadOcrLanguageSettings();
    }

    private void UpdateAvailabilities(UserFeatures userFeatures)
    {
        // OCR counts as available only if access is Allowed and at least one OCR language is
        // supported.
        IsOcrAvailable = userFeatures.Ocr.CanAccessOcr == UserFeaturesAccessRight.Allowed &&
                         supportedOcrLanguages.SupportedLanguages.Any();
        IsDocumentTranslationAvailable = userFeatures.CanAccessProduct(UserProduct.DocumentTranslation);
        IsTextTranslationAvailable = userFeatures.CanAccessProduct(UserProduct.Text);
    }

    private void SelectFolder()
    {
        string? selectedFolder = displayWritableFolderDialog.Show(IDisplayWritableFolderDialog.AskFirst.SelectedFolder,
            instancePreferencesHandling.DocTransSaveFolder);
        // A null or empty result leaves everything unchanged. A real pick also switches the
        // strategy to the fixed folder.
        if (!string.IsNullOrEmpty(selectedFolder))
        {
            SelectedFolder = selectedFolder;
            IsSelectedFolder = true;
        }
    }

    /// <summary>
    /// All four properties derive from the same two stored values, so they are always notified
    /// together.
    /// </summary>
    private void RaisePropertyChanges()
    {
        RaisePropertyChanged(nameof(IsSelectedFolder));
        RaisePropertyChanged(nameof(IsAlwaysAskFolder));
        RaisePropertyChanged(nameof(SelectedFolder));
        RaisePropertyChanged(nameof(IsSelectedFolderInvalid));
    }

    private void LoadOcrLanguageSettings()
    {
        // Only the first three stored languages are honoured. A fourth saved entry starts
        // unselected and is dropped at the next save.
        List<CultureInfo> initiallySelectedOcrLanguages = instancePreferencesHandling.ScreenCaptureLanguages.Take(maxSelectedOcrLanguages).ToList();
        List<OcrLanguageSettingViewModel> ocrLanguageViewModelsToAdd = new();
        foreach (CultureInfo ocrLanguage in supportedOcrLanguages.SupportedLanguages)
        {
            OcrLanguageSettingViewModel ocrLanguageSettingViewModel = ocrLanguageSettingViewModelFactory(ocrLanguage);
            // IsSelected is set before its subscription exists, so the initial selection triggers
            // no save.
            ocrLanguageSettingViewModel.IsSelected = initiallySelectedOcrLanguages.Contains(ocrLanguage);
            ocrLanguageSettingViewModel.ObserveProperty(nameof(OcrLanguageSettingViewModel.IsSelected))
                .Subscribe(_ =>
                {
                    UpdateOcrLanguageAvailability();
                    UpdateSelectedLanguagesTexts();
                    SaveOcrLanguageSettings();
                })
                .DisposeLaterBy(compositeDisposable);
            ocrLanguageViewModelsToAdd.Add(ocrLanguageSettingViewModel);
        }
        // The list is sorted once by display name, using an ordinal comparison. It is not
        // re-sorted when the texts change language.
        ocrLanguageViewModelsToAdd.Sort((x, y) => string.Compare(x.DisplayName, y.DisplayName, currentCultureInfo.CurrentCulture, CompareOptions.Ordinal));
        foreach (OcrLanguageSettingViewModel ocrLanguageViewModelToAdd in ocrLanguageViewModelsToAdd)
        {
            ocrLanguageViewModels.Add(ocrLanguageViewModelToAdd);
        }
        UpdateOcrLanguageAvailability();
        UpdateSelectedLanguagesTexts();
    }

    /// <summary>
    /// Rules for each option: with one selected, only unselected options can be toggled, so the
    /// last choice cannot be removed. With two, all can be toggled. With three or more, only
    /// selected ones can be toggled, so no fourth can be added. With zero selected, none can be
    /// toggled.
    /// </summary>
    private void UpdateOcrLanguageAvailability()
    {
        int selectedOcrLanguages = ocrLanguageViewModels.Count(viewModel => viewModel.IsSelected);
        foreach (OcrLanguageSettingViewModel ocrLanguageViewModel in ocrLanguageViewModels)
        {
            ocrLanguageViewModel.IsAvailable = selectedOcrLanguages == 1 && !ocrLanguageViewModel.IsSelected ||
                                               selectedOcrLanguages > 1 && selectedOcrLanguages < maxSelectedOcrLanguages || selectedOcrLanguages >= maxSelectedOcrLanguages && ocrLanguageViewModel.IsSelected;
        }
    }
    
    private string selectedOcrLanguagesText = string.Empty;
    private string? selectedOcrLanguagesTooltipText;
    private void UpdateSelectedLanguagesTexts()
    {
        SelectedOcrLanguagesText = DetermineSelectedOcrLanguagesText(false) ?? string.Empty;
        SelectedOcrLanguagesTooltipText = DetermineSelectedOcrLanguagesText(true);
    }
    
    /// <summary>
    /// With none selected, both the label and the tooltip are empty. With one, the label is its
    /// name and the tooltip is null. With several, for example English and German, the label is
    /// "English +1" and the tooltip is "English, German", following list order.
    /// </summary>
    private string? DetermineSelectedOcrLanguagesText(bool asTooltip)
    {
        OcrLanguageSettingViewModel[] selectedOcrLanguageViewModels = ocrLanguageViewModels.Where(ocrLanguageViewModel => ocrLanguageViewModel.IsSelected).ToArray();
        if (selectedOcrLanguageViewModels.Length == 0)
        {
            return string.Empty;
        }
        
        if (selectedOcrLanguageViewModels.Length != 1)
        {
            return asTooltip
                ? string.Join(", ", selectedOcrLanguageViewModels.Select(lang => lang.DisplayName))
                : $"{selectedOcrLanguageViewModels[0].DisplayName} +{selectedOcrLanguageViewModels.Length - 1}";
        }        
        return asTooltip ? null : selectedOcrLanguageViewModels[0].DisplayName;
    }

    /// <summary>
    /// Stores the selected cultures in the list's display-name order.
    /// </summary>
    private void SaveOcrLanguageSettings()
    {
        CultureInfo[] selectedOcrLanguages = ocrLanguageViewModels.Where(ocrLanguageViewModel => ocrLanguageViewModel.IsSelected)
            .Select(ocrLanguageViewModel => ocrLanguageViewModel.OcrLanguage)
            .ToArray();
        instancePreferencesHandling.ScreenCaptureLanguages = selectedOcrLanguages;
    }

    /// <summary>
    /// Resets the save strategy to AskWhereToSave, the folder to Documents and each OCR option to
    /// its default. Each option whose IsSelected flips also triggers the update-and-save
    /// subscription.
    /// </summary>
    public override void Reset()
    {
        IsAlwaysAskFolder = true;
        SelectedFolder = defaultSelectedFolder;
        // The SelectedFolder setter stays silent when the folder already equals Documents, so this
        // call notifies the view anyway.
        RaisePropertyChanges();
        
        foreach (OcrLanguageSettingViewModel ocrLanguageViewModel in ocrLanguageViewModels)
        {
            ocrLanguageViewModel.Reset();
        }
        
        // These explicit calls cover the case where no option changed, so no subscription fired.
        UpdateOcrLanguageAvailability();
        UpdateSelectedLanguagesTexts();
        SaveOcrLanguageSettings();
    }

    public override void Dispose()
    {
        compositeDisposable.Dispose();
        base.Dispose();
    }
}

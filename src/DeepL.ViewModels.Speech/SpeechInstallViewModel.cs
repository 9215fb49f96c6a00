/*
 * Drives the voice installation dialog for one language. The constructor fixes the language, its
 * localized name, the view mode and the commands, and the dialog starts in NotStarted.
 * InstallCommand publishes a click statistic and runs DoInstallAsync. That method moves
 * InstallStep through Installing to Success, back to NotStarted on cancellation, or to Error with
 * a localized message, publishing a SpeechStatistic for the language at each outcome.
 * CancelInstallation and Dispose cancel the token source whose token the running install was
 * given.
 */
using System;
using System.Globalization;
using System.Threading;
using DeepL.Models.Localization;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Speech;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Speech.Display;
using MrMeeseeks.ResXToViewModelGenerator;
using System.Threading.Tasks;
using System.Windows.Input;
using DeepL.Utilities.Culture;

namespace DeepL.ViewModels.Speech;

internal sealed class SpeechInstallViewModel : ViewModelBase, ISpeechInstallViewModel, IDisposable
{
    private readonly string displayLanguage;

    private readonly SpeechInstallViewMode speechInstallViewMode;

    private readonly ILogger logger;
    private readonly ISpeechManager speechManager;
    private readonly IEventPublisher eventPublisher;
    private readonly CultureInfo language;

    private SpeechInstallStep installStep;
    private string errorMessage = string.Empty;
    
    /// <summary>
    /// Null until the first install and again after CancelInstallation. Each install replaces it,
    /// so only the latest install can be cancelled.
    /// </summary>
    private CancellationTokenSource? installCancelTokenSource;

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    public string Title
    {
        get
        {
            // Every mode except WithTextInstallAndIndependent uses the short title. The localized
            // language name fills placeholder {0} of either format.
            if (speechInstallViewMode is not SpeechInstallViewMode.WithTextInstallAndIndependent)
            {
                return string.Format(CurrentTextsViewModel.CurrentTexts.install_voice_title_short, displayLanguage)!;
            }
            return string.Format(CurrentTextsViewModel.CurrentTexts.install_voice_title_long, displayLanguage)!;
        }
    }

    public bool IsMinimalView => speechInstallViewMode is SpeechInstallViewMode.OnlyIcon;

    /// <summary>
    /// An install can start from the initial state or again after a failure, but not while one is
    /// running or after it has succeeded.
    /// </summary>
    public bool CanStartInstall => InstallStep is SpeechInstallStep.NotStarted or SpeechInstallStep.Error;

    /// <summary>
    /// Placeholder {0} takes the current UI culture name, such as en-US, so the page opens in that
    /// locale.
    /// </summary>
    private const string microsoftSupportPageFormat = "https://support.microsoft.com/{0}/topic/download-voices-for-immersive-reader-read-mode-and-read-aloud-4c83a8d8-7486-42f7-8e46-2b0fdf753130";

    public ICommand OpenWindowsLanguageSettingsCommand { get; }

    public ICommand OpenMicrosoftSupportCenterCommand { get; }

    public ICommand CancelInstallCommand { get; }

    public ICommand InstallCommand { get; }

    public SpeechInstallStep InstallStep
    {
        get => installStep;
        private set
        {
            // CanStartInstall is derived from InstallStep, so it is raised only when the step
            // actually changes.
            if (SetAndRaisePropertyChanged(ref installStep, value))
            {
                RaisePropertyChanged(nameof(CanStartInstall));
            }
        }
    }

    public string ErrorMessage
    {
        get => errorMessage;
        private set => SetAndRaisePropertyChanged(ref errorMessage, value);
    }

    public UiString WindowsSettingsText { get; }

    public SpeechInstallViewModel(
        CultureInfo language,
        SpeechInstallViewMode viewMode,
        ICultures cultures,
        ICurrentCultureInfo currentCultureInfo,
        IDisplayExternalSites displayExternalSites,
        ISpeechManager speechManager,
        IEventPublisher eventPublisher,
        ICurrentTextsViewModel currentTextsViewModel,
        ILogger logger)
    {
        CurrentTextsViewModel = currentTextsViewModel;

        speechInstallViewMode = viewMode;
        displayLanguage = cultures.GetLocalizedLanguageName(language);
        // Sets the field directly, so no change notification is raised while the object is still
        // being built.
        installStep = SpeechInstallStep.NotStarted;
        this.logger = logger;
        this.speechManager = speechManager;
        this.eventPublisher = eventPublisher;
        this.language = language;

        OpenWindowsLanguageSettingsCommand = new SimpleCommand(() =>
        {
            displayExternalSites.ShowWindowsSettingsPage(WindowsSettingsPage.SpeechLanguageSettings);
        });

        OpenMicrosoftSupportCenterCommand = new SimpleCommand(() =>
        {
            var speechInstallPageUrl = string.Format(microsoftSupportPageFormat, currentCultureInfo.CurrentCulture.Name);

            displayExternalSites.ShowExternalSite(speechInstallPageUrl, ViewOpenedKind.ExternalSite);
        });

        InstallCommand = new SimpleAsyncCommand(async () =>
        {
            SendSpeechStatistic(SpeechStatistic.SpeechAction.SpeechInstall_PageShown_UserClickInstall);
            await DoInstallAsync();
        });

        // Only publishes the cancel-click statistic. Stopping a running install goes through
        // CancelInstallation.
        CancelInstallCommand = new SimpleCommand(() => SendSpeechStatistic(SpeechStatistic.SpeechAction.SpeechInstall_PageShown_UserClickCancelInstall));

        // The description text has two underlined hyperlink parts, which reuse the settings and
        // help commands above.
        WindowsSettingsText = new UiString(
            currentTextsViewModel.CurrentTexts.install_voice_description_option1!,
            [
                new UiStringWithHyperLinkPart(currentTextsViewModel.CurrentTexts.windows_languageSettings!, "SpeechInstallWindow_WindowsSettings_OpenLanguageSettings")
                {
                    HyperLinkCommand = OpenWindowsLanguageSettingsCommand,
                    Underline = true
                },
                new UiStringWithHyperLinkPart(currentTextsViewModel.CurrentTexts.audioHint_footer_microsoftHelpCenter!, "SpeechInstallWindow_WindowsSettings_OpenMicrosoftHelp")
                {
                    HyperLinkCommand = OpenMicrosoftSupportCenterCommand,
                    Underline = true
                }
            ]
        );
    }

    /// <summary>
    /// Sets Installing before anything else, so CanStartInstall turns false and a second click
    /// cannot start a parallel install while this one is awaited.
    /// </summary>
    private async Task DoInstallAsync()
    {
        try
        {
            InstallStep = SpeechInstallStep.Installing;

            // Cancels and releases any earlier source before making a new one, so a leftover
            // install is stopped and the field always points at the token of this run.
            installCancelTokenSource?.Cancel();
            installCancelTokenSource?.Dispose();
            installCancelTokenSource = new CancellationTokenSource();

            await speechManager.InstallSpeakerAsync(language, installCancelTokenSource.Token);
            // Re-reads the voices after installing, so the new speaker can be found by later
            // lookups.
            speechManager.RefreshAvailableSpeakers();
            SendSpeechStatistic(SpeechStatistic.SpeechAction.SpeechInstall_InstallationSucceeded);
            InstallStep = SpeechInstallStep.Success;
        }
        catch (OperationCanceledException)
        {
            SendSpeechStatistic(SpeechStatistic.SpeechAction.SpeechInstall_InstallationCanceled);
            // A cancelled install returns to NotStarted instead of Error, which lets the user
            // retry without any error text being shown.
            InstallStep = SpeechInstallStep.NotStarted;
        }
        catch (Exception exc)
        {
            // Any other failure is logged with the language. The step is set last, after the
            // message, so a view reacting to Error already sees the message.
            logger.Error("Could not install speech language {Language}: {Exception}", language, exc);
            ErrorMessage = CurrentTextsViewModel.CurrentTexts.install_voice_error!;
            SendSpeechStatistic(SpeechStatistic.SpeechAction.SpeechInstall_InstallationFailed);
            InstallStep = SpeechInstallStep.Error;
        }
    }

    public void SendOpenedStatistic()
    {
        SendSpeechStatistic(SpeechStatistic.SpeechAction.SpeechInstall_PageShown);
    }

    private void SendSpeechStatistic(SpeechStatistic.SpeechAction action)
    {
        eventPublisher.Publish(new SpeechStatistic(language, action));
    }

    /// <summary>
    /// Can be called repeatedly or when nothing is running. The field is cleared, so a later
    /// install creates a fresh source.
    /// </summary>
    public void CancelInstallation()
    {
        installCancelTokenSource?.Cancel();
        installCancelTokenSource?.Dispose();
        installCancelTokenSource = null;
    }

    public void Dispose()
    {
        CancelInstallation();
    }
}

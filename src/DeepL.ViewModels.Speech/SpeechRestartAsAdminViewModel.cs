/*
 * Backs the dialog asking a non-admin user to restart the app as administrator so a voice can be
 * installed. The constructor resolves the localized language name and builds commands for the
 * Windows language settings, the help page and the restart. RestartAppCommand only records the
 * choice in Response and does nothing else. The caller reads Response after the dialog closes and
 * calls SendResponseStatistic, which maps the choice to a clicked-restart or clicked-cancel event.
 * The description text links to both help commands through hyperlink parts.
 */
using System.Globalization;
using MrMeeseeks.ResXToViewModelGenerator;
using System.Windows.Input;
using DeepL.Models.Localization;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.Utilities.Culture;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Speech.Display;

namespace DeepL.ViewModels.Speech;

internal class SpeechRestartAsAdminViewModel : ISpeechRestartAsAdminViewModel
{
    private readonly string displayLanguage;

    private readonly IEventPublisher eventPublisher;
    private readonly CultureInfo language;

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    /// <summary>
    /// Always uses the long title format, with the localized language name in {0}, and re-reads it
    /// from the current texts on each access.
    /// </summary>
    public string Title => string.Format(CurrentTextsViewModel.CurrentTexts.install_voice_title_long, displayLanguage)!;

    /// <summary>
    /// Starts as Cancel, the enum default, so closing the dialog without the restart command counts
    /// as a cancel.
    /// </summary>
    public SpeechRestartAsAdminResponseViewModel Response { get; private set; }

    public UiString WindowsSettingsText { get; }

    /// <summary>
    /// Placeholder {0} takes the current UI culture name, such as en-GB, so the help page opens in
    /// that locale.
    /// </summary>
    private const string microsoftSupportPageFormat =
        "https://support.microsoft.com/{0}/topic/download-voices-for-immersive-reader-read-mode-and-read-aloud-4c83a8d8-7486-42f7-8e46-2b0fdf753130";

    public ICommand OpenWindowsLanguageSettingsCommand { get; }

    public ICommand OpenMicrosoftSupportCenterCommand { get; }

    public ICommand RestartAppCommand { get; }

    public SpeechRestartAsAdminViewModel(
        CultureInfo language,
        ICultures cultures,
        ICurrentCultureInfo currentCultureInfo,
        IDisplayExternalSites displayExternalSites,
        ICurrentTextsViewModel currentTextsViewModel,
        IEventPublisher eventPublisher)
    {
        CurrentTextsViewModel = currentTextsViewModel;
        this.eventPublisher = eventPublisher;
        this.language = language;

        displayLanguage = cultures.GetLocalizedLanguageName(language);

        OpenWindowsLanguageSettingsCommand = new SimpleCommand(() =>
        {
            displayExternalSites.ShowWindowsSettingsPage(WindowsSettingsPage.SpeechLanguageSettings);
        });

        OpenMicrosoftSupportCenterCommand = new SimpleCommand(() =>
        {
            var speechInstallPageUrl = string.Format(microsoftSupportPageFormat, currentCultureInfo.CurrentCulture.Name);

            displayExternalSites.ShowExternalSite(speechInstallPageUrl, ViewOpenedKind.ExternalSite);
        });

        // Sets the answer only. Closing the dialog and restarting the app are left to whoever
        // reads Response.
        RestartAppCommand = new SimpleCommand(() => Response = SpeechRestartAsAdminResponseViewModel.Restart);

        // Unlike the install dialog, this overload also takes an identifier for the text block,
        // and the two hyperlink parts follow as separate arguments.
        WindowsSettingsText = new UiString(currentTextsViewModel.CurrentTexts.install_voice_description_option1!, "SpeechRestartAsAdminWindow_WindowsSettings_TextBlock",
            new UiStringWithHyperLinkPart(currentTextsViewModel.CurrentTexts.windows_languageSettings!, "SpeechRestartAsAdminWindow_WindowsSettings_OpenLanguageSettings")
            {
                HyperLinkCommand = OpenWindowsLanguageSettingsCommand,
                Underline = true
            },
            new UiStringWithHyperLinkPart(currentTextsViewModel.CurrentTexts.audioHint_footer_microsoftHelpCenter!, "SpeechRestartAsAdminWindow_WindowsSettings_OpenMicrosoftSupport")
            {
                HyperLinkCommand = OpenMicrosoftSupportCenterCommand,
                Underline = true
            }
        );
    }

    public void SendOpenedStatistic()
    {
        SendSpeechStatistic(SpeechStatistic.SpeechAction.SpeechRestartAsAdmin_Shown);
    }

    /// <summary>
    /// Any value equal to Restart, including its alias WillBeRestarted, counts as a restart click.
    /// Every other value is reported as a cancel click.
    /// </summary>
    public void SendResponseStatistic()
    {
        var action = Response == SpeechRestartAsAdminResponseViewModel.Restart
            ? SpeechStatistic.SpeechAction.SpeechRestartAsAdmin_ClickedRestart
            : SpeechStatistic.SpeechAction.SpeechRestartAsAdmin_ClickedCancel;
        SendSpeechStatistic(action);
    }

    /// <summary>
    /// Each event carries the dialog's language together with the action.
    /// </summary>
    private void SendSpeechStatistic(SpeechStatistic.SpeechAction action)
    {
        eventPublisher.Publish(new SpeechStatistic(language, action));
    }
}

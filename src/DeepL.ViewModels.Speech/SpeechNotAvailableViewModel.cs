/*
 * Backs the dialog shown when a language has no speech voice at all. The language name is resolved
 * once in the constructor and inserted into the localized message. The help command builds the
 * help page address from the current UI culture at the moment of the click. SendOpenedStatistic
 * publishes a single SpeechStatistic tagged with the language.
 */
using System.Globalization;
using DeepL.Models.Localization;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.Utilities.Culture;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;
using System.Windows.Input;

namespace DeepL.ViewModels.Speech;

internal class SpeechNotAvailableViewModel : ISpeechNotAvailableViewModel
{
    private readonly CultureInfo language;
    private readonly string displayLanguage;
    private readonly IEventPublisher eventPublisher;

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    /// <summary>
    /// Built again on each read from the current texts, so it follows a UI language change. The
    /// name itself stays as it was resolved at construction.
    /// </summary>
    public string LanguageNotAvailableMessage => string.Format(CurrentTextsViewModel.CurrentTexts.install_voice_notAvailable, displayLanguage)!;

    /// <summary>
    /// Placeholder {0} takes the current UI culture name, for example de-DE, which selects the
    /// locale of the languages-and-voices page.
    /// </summary>
    private const string microsoftSupportLanguagesPageFormat = "https://support.microsoft.com/{0}/windows/appendix-a-supported-languages-and-voices-4486e345-7730-53da-fcfe-55cc64300f01";

    public ICommand VisitMicrosoftSupportCenterCommand { get; }

    public SpeechNotAvailableViewModel(
        CultureInfo language,
        ICultures cultures,
        ICurrentCultureInfo currentCultureInfo,
        IDisplayExternalSites displayExternalSites,
        ICurrentTextsViewModel currentTextsViewModel,
        IEventPublisher eventPublisher)
    {
        CurrentTextsViewModel = currentTextsViewModel;
        this.language = language;
        this.eventPublisher = eventPublisher;
        displayLanguage = cultures.GetLocalizedLanguageName(language);

        VisitMicrosoftSupportCenterCommand = new SimpleCommand(() =>
        {
            // The culture is read when the command runs, not when it is created, so the link
            // follows the UI culture in effect at that time.
            var microsoftSupportPageUrl = string.Format(microsoftSupportLanguagesPageFormat, currentCultureInfo.CurrentCulture.Name);

            displayExternalSites.ShowExternalSite(url: microsoftSupportPageUrl, openKind: ViewOpenedKind.ExternalSite);
        });
    }

    /// <summary>
    /// Publishes the shown event for the unavailable language, so statistics can tell which
    /// languages were missing.
    /// </summary>
    public void SendOpenedStatistic()
    {
        eventPublisher.Publish(new SpeechStatistic(language, SpeechStatistic.SpeechAction.SpeechNotAvailable_NotAvailable_Shown));
    }
}

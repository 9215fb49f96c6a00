using System.Windows.Input;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.TranslationHistory.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.TranslationHistory;

/// <summary>
/// Dialog view model for the history opt-in: it stores the user's choice in Response and publishes
/// a statistic for each step.
/// </summary>
internal class TranslationHistoryOptInViewModel : ITranslationHistoryOptInViewModel
{
    private static readonly string helpCenterRelativeLink = @"/articles/5873890995100";
    private readonly IEventPublisher events;

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }
    public ICommand EnableCommand { get; }
    public ICommand DisableCommand { get; }
    public ICommand VisitHelpCenterCommand { get; }

    /// <summary>
    /// Keeps its default until Enable or Disable runs. If both are pressed, the last one wins.
    /// </summary>
    public TranslationHistoryOptInResponse Response { get; private set; }

    public TranslationHistoryOptInViewModel(
        ICurrentTextsViewModel currentTextsViewModel,
        IDisplayExternalSites displayExternalSites,
        IEventPublisher events)
    {
        this.events = events;

        CurrentTextsViewModel = currentTextsViewModel;

        EnableCommand = new SimpleCommand(() =>
        {
            Response = TranslationHistoryOptInResponse.Opt_In;
            events.Publish(new TranslationHistoryStatistic(TranslationHistoryStatistic.Action.UserConsentGiven));
        });

        DisableCommand = new SimpleCommand(() =>
        {
            Response = TranslationHistoryOptInResponse.Opt_Out;
            events.Publish(new TranslationHistoryStatistic(TranslationHistoryStatistic.Action.UserConsentDenied));
        });
        
        VisitHelpCenterCommand = new SimpleCommand(() =>
        {
            displayExternalSites.ShowSupportSite(helpCenterRelativeLink, ViewOpenedKind.HistoryOptIn);
        });
    }

    /// <summary>
    /// The constructor publishes nothing, so the displayed statistic is sent only when the owner
    /// calls this.
    /// </summary>
    public void SendOpenedStatistic()
    {
        events.Publish(new TranslationHistoryStatistic(TranslationHistoryStatistic.Action.OptInWindowDisplayed));
    }
}

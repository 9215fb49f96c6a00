/*
 * Handles the Replace action of the quick-translate popup when it is opened for onboarding.
 * Instead of writing text into another app, it marks pasting as finished, records the replace
 * statistic, publishes the current translation as an onboarding event and closes the popup window.
 * The tracker is chosen by the factory from the popup request, so here it is the onboarding
 * tracker. Both the button command and direct callers go through ReplaceSourceTextAsync.
 */
using DeepL.Utilities.Events;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Messages;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;
using System.Threading.Tasks;
using System.Windows.Input;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Statistics.Domain;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace;

internal sealed class OnboardingQuickTranslateReplaceViewModel : ViewModelBase, IQuickTranslateReplaceViewModel
{
    private readonly IMiniDeepLViewModel miniDeepLViewModel;
    private readonly IEventPublisher eventPublisher;
    private readonly IQuickTranslateTranslationProvider translationProvider;
    private MiniDeepLQuickTranslationPasteState miniDeepLQuickTranslationPasteState;
    private readonly IQuickTranslateTracker quickTranslateTracker;


    public OnboardingQuickTranslateReplaceViewModel(IQuickTranslateTrackerFactory trackerFactory, IMiniDeepLViewModel miniDeepLViewModel,
        IEventPublisher eventPublisher, IQuickTranslateTranslationProvider translationProvider)
    {
        this.miniDeepLViewModel = miniDeepLViewModel;
        this.eventPublisher = eventPublisher;
        this.translationProvider = translationProvider;
        quickTranslateTracker = quickTranslateTracker = trackerFactory.Create(miniDeepLViewModel.Request);

        // Mouse clicks come in through this command, which passes MouseClick as the trigger.
        ReplaceCommand = new SimpleAsyncCommand(async () => await ReplaceSourceTextAsync(MiniDeepLQuickTranslateTrigger.MouseClick));
    }

    public MiniDeepLQuickTranslationPasteState MiniDeepLQuickTranslationPasteState
    {
        get => miniDeepLQuickTranslationPasteState;
        private set => SetAndRaisePropertyChanged(ref miniDeepLQuickTranslationPasteState, value);
    }

    public ICommand ReplaceCommand { get; }

    public Task ReplaceSourceTextAsync(MiniDeepLQuickTranslateTrigger trigger)
    {
        // Set before the window closes so that anything bound to the paste state sees it as
        // finished. All the work is synchronous, and the method returns an already completed task.
        MiniDeepLQuickTranslationPasteState = MiniDeepLQuickTranslationPasteState.Finished;
        
        quickTranslateTracker.RecordQuickTranslateStatistic(MiniDeepLQuickTranslateStatistic.Action.Replace);
        // The translated text is carried in the event rather than pasted, so subscribers of
        // OnboardingReplaceText decide what happens with it.
        eventPublisher.Publish(new OnboardingReplaceText(translationProvider.Translation));

        miniDeepLViewModel.CloseWindow();

        return Task.CompletedTask;
    }
}

/*
 * Replaces the text the user selected in the source application with the quick translation.
 * ReplaceSourceTextAsync records feature usage and moves the paste state to Preparing while it
 * builds a transformation request. That request takes the process id, window handle and source
 * text from the request provider. The method then moves to Pasting, records PasteOpened with the
 * trigger, and hands the translation and target language to the text paster. Success records
 * statistics and closes the window. Failure records PasteFailed, refocuses the window and shows a
 * five-second notification. An exception sets the Error state. The factory returns an onboarding
 * variant for demo popups.
 */
using System;
using System.Threading.Tasks;
using DeepL.Models.Browser;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;
using DeepL.ViewModels.Notifications;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace;

/// <summary>
/// Progress of one replace attempt as seen by the view: Unspecified until the first attempt,
/// NotPossible when the paster returns false, Error when an exception escapes the paste.
/// </summary>
public enum MiniDeepLQuickTranslationPasteState
{
    Unspecified = 0,
    Preparing,
    Pasting,
    Finished,
    NotPossible,
    Error
}

/// <summary>
/// Chooses the replace view model from the popup's open type; see Create below.
/// </summary>
public interface IQuickTranslateReplaceViewModelFactory
{
    IQuickTranslateReplaceViewModel Create(ContextualPopupRequest request);
}

public interface IQuickTranslateReplaceViewModel
{
    MiniDeepLQuickTranslationPasteState MiniDeepLQuickTranslationPasteState
    {
        get;
    }

    System.Windows.Input.ICommand ReplaceCommand
    {
        get;
    }

    Task ReplaceSourceTextAsync(MiniDeepLQuickTranslateTrigger trigger);
}


internal sealed class QuickTranslateReplaceViewModel : ViewModelBase, IQuickTranslateReplaceViewModel
{
    private readonly IMiniDeepLLogger miniDeepLLogger;
    private readonly ITextPaster textPaster;
    private readonly IQuickTranslateTranslationProvider translationProvider;
    private readonly IQuickTranslateTargetLanguageProvider targetLanguageProvider;
    private readonly IQuickTranslateRequestProvider requestProvider;
    private readonly IMiniDeepLViewModel miniDeepLViewModel;
    private readonly IEventPublisher eventPublisher;
    private readonly MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel currentTextsViewModel;
    /// <summary>
    /// Wraps the shortcut text describing the source location into the request the paster needs; it
    /// is called once for each replace.
    /// </summary>
    private readonly Func<ShortcutText, ITextTransformationRequest> textTransformationRequestFactory;
    /// <summary>
    /// Builds the shortcut text from process id, window handle and source text, in that order,
    /// matching CreateReplaceRequest.
    /// </summary>
    private readonly Func<int, nint, string, QuickTranslateShortcutText> shortcutTextFactory;
    private readonly IQuickTranslateTracker quickTranslateTracker;

    /// <summary>
    /// Backing field, so the setter can raise PropertyChanged through SetAndRaisePropertyChanged.
    /// </summary>
    private MiniDeepLQuickTranslationPasteState miniDeepLQuickTranslationPasteState;

    public MiniDeepLQuickTranslationPasteState MiniDeepLQuickTranslationPasteState
    {
        get => this.miniDeepLQuickTranslationPasteState;
        private set => this.SetAndRaisePropertyChanged(ref this.miniDeepLQuickTranslationPasteState, value);
    }

    public System.Windows.Input.ICommand ReplaceCommand
    {
        get;
    }

    public QuickTranslateReplaceViewModel(
        IMiniDeepLLogger miniDeepLLogger,
        ITextPaster textPaster,
        IQuickTranslateTranslationProvider translationProvider,
        IQuickTranslateTargetLanguageProvider targetLanguageProvider,
        IQuickTranslateRequestProvider requestProvider,
        IMiniDeepLViewModel miniDeepLViewModel,
        IEventPublisher eventPublisher,
        MrMeeseeks.ResXToViewModelGenerator.ICurrentTextsViewModel currentTextsViewModel,
        Func<ShortcutText, ITextTransformationRequest> textTransformationRequestFactory,
        Func<int, nint, string, QuickTranslateShortcutText> shortcutTextFactory,
        IQuickTranslateTrackerFactory trackerFactory)
    {
        this.miniDeepLLogger = miniDeepLLogger;
        this.textPaster = textPaster;
        this.translationProvider = translationProvider;
        this.targetLanguageProvider = targetLanguageProvider;
        this.miniDeepLViewModel = miniDeepLViewModel;
        this.eventPublisher = eventPublisher;
        this.currentTextsViewModel = currentTextsViewModel;
        this.requestProvider = requestProvider;
        this.textTransformationRequestFactory = textTransformationRequestFactory;
        this.shortcutTextFactory = shortcutTextFactory;
        this.quickTranslateTracker = this.quickTranslateTracker = trackerFactory.Create(this.miniDeepLViewModel.Request);

        // No can-execute predicate is given, unlike the copy command, so the demo case has to be
        // handled by the factory, which supplies a different view model.
        this.ReplaceCommand = new SimpleAsyncCommand(async () => { await this.ReplaceSourceTextAsync(MiniDeepLQuickTranslateTrigger.MouseClick); });
    }

    public async Task ReplaceSourceTextAsync(MiniDeepLQuickTranslateTrigger trigger)
    {
        this.miniDeepLLogger.Info($"Replacing source text with translation of length {this.translationProvider.Translation.Length}");

        // Feature usage is recorded on every attempt, before knowing whether the paste succeeds.
        this.quickTranslateTracker.RecordFeatureUsage(Features.MiniDeepL);

        this.MiniDeepLQuickTranslationPasteState = MiniDeepLQuickTranslationPasteState.Preparing;
        // Runs outside the try block, so an exception here propagates to the caller and the state
        // stays at Preparing.
        var textTransformationRequest = this.CreateReplaceRequest();
        this.MiniDeepLQuickTranslationPasteState = MiniDeepLQuickTranslationPasteState.Pasting;
        try
        {
            // Only this statistic carries the trigger; the success and failure statistics below
            // are recorded without it.
            this.quickTranslateTracker.RecordQuickTranslateStatistic(
                MiniDeepLQuickTranslateStatistic.Action.PasteOpened, trigger: trigger);

            var success = await this.textPaster.PasteAsync(
                new TransformedTextInfo(
                    this.translationProvider.Translation,
                    this.targetLanguageProvider.TargetLanguage
                ),
                textTransformationRequest,
                UserProduct.MiniDeepLQuickTranslate
            );
            // A false result is not treated as an exception: it maps to NotPossible, while Error
            // is set only in the catch block.
            this.MiniDeepLQuickTranslationPasteState = success
                ? MiniDeepLQuickTranslationPasteState.Finished
                : MiniDeepLQuickTranslationPasteState.NotPossible;

            if (success)
            {
                this.quickTranslateTracker.RecordQuickTranslateStatistic(MiniDeepLQuickTranslateStatistic.Action.PasteSuccessful);
                this.quickTranslateTracker.RecordQuickTranslateCloseStatistic(MiniDeepLQuickTranslateCloseReason.TextReplaced);

                this.miniDeepLViewModel.CloseWindow();
                this.miniDeepLLogger.Info("Paste successful");
            }
            else
            {
                this.quickTranslateTracker.RecordQuickTranslateStatistic(MiniDeepLQuickTranslateStatistic.Action.PasteFailed);

                // Focus returns to the mini window so the notification published next is visible
                // to the user.
                this.miniDeepLViewModel.FocusWindow();
                // The localized message says the target is not editable and is removed after five
                // seconds.
                this.eventPublisher.Publish(
                    new Notification(this.currentTextsViewModel.CurrentTexts.quickTranslate_replace_notEditable)
                    { Lifetime = TimeSpan.FromSeconds(5) }
                );
                this.miniDeepLLogger.Info("Paste failed");
            }
        }
        catch (Exception ex)
        {
            // Logged as a warning, not as an error as in the copy path; the window is neither
            // closed nor refocused here.
            this.miniDeepLLogger.Warning("Could not paste text from quick translate: {Exception}", ex);
            this.MiniDeepLQuickTranslationPasteState = MiniDeepLQuickTranslationPasteState.Error;
        }
    }

    /// <summary>
    /// Each call reads the current Request again, so a replace always targets the process and
    /// window of the request active at that moment.
    /// </summary>
    private ITextTransformationRequest CreateReplaceRequest()
    {
        QuickTranslateShortcutText quickTranslationShortcutText = this.shortcutTextFactory(
            this.requestProvider.Request.SourceProcessId,
            this.requestProvider.Request.SourceApplicationWindowHandle,
            this.requestProvider.Request.SourceText
        );
        return this.textTransformationRequestFactory(quickTranslationShortcutText);
    }
}

/// <summary>
/// The two constructor-injected delegates create a new instance on each call; the factory holds no
/// state of its own.
/// </summary>
internal class QuickTranslateReplaceViewModelFactory(
    Func<QuickTranslateReplaceViewModel> replaceViewModelFactory,
    Func<OnboardingQuickTranslateReplaceViewModel> onboardingQuickTranslateReplaceViewModelFactory
) : IQuickTranslateReplaceViewModelFactory, DeepL.Utilities.DI.IScopeInstance
{
    public IQuickTranslateReplaceViewModel Create(ContextualPopupRequest request)
    {
        // Demo popups get the onboarding variant; every other open type gets the real replace view
        // model.
        if (request.OpenType == ContextualPopupOpenType.MiniDeepLQuickTranslateDemo)
        {
            return onboardingQuickTranslateReplaceViewModelFactory();
        }

        return replaceViewModelFactory();
    }
}

/*
 * Pastes the latest rewrite result back into the application the source text came from, replacing
 * the original text. It reads the newest RewriteInfo from the shared rewrite result and builds a
 * transformation request aimed at the source process, window and text. It hands both to the text
 * paster. PasteState moves through Preparing and Pasting to Success, EditingError or Error so
 * bound views can follow the attempt. Statistics, closing or refocusing the window, and a
 * notification report the outcome. Mouse clicks arrive through ReplaceCommand; other triggers call
 * ReplaceSourceTextAsync directly with their own trigger value.
 */
using System.Windows.Input;
using DeepL.Models.Browser;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic;
using DeepL.ViewModels.Notifications;
using MrMeeseeks.ResXToViewModelGenerator;
using Action = DeepL.Models.Statistics.Domain.MiniDeepLQuickWriteStatistic.Action;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Replace;

internal class QuickWriteReplaceViewModel : ViewModelBase, IQuickWriteReplaceViewModel, IScopeInstance
{
    /// <summary>
    /// Starts as Unspecified and stays there until a replace gets past the empty-result check.
    /// </summary>
    private MiniDeepLQuickWritePasteState pasteState = MiniDeepLQuickWritePasteState.Unspecified;
    private readonly IMiniDeepLLogger miniDeepLLogger;
    private readonly ITextPaster textPaster;
    private readonly IEventPublisher eventPublisher;
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly IMiniDeepLViewModel miniDeepLViewModel;
    private readonly IObservableRewriteResult rewriteResult;
    /// <summary>
    /// Takes the source process id, the source window handle and the source text, in that order, as
    /// CreateReplaceRequest passes them.
    /// </summary>
    private readonly Func<int, nint, string, QuickWriteShortcutText> shortcutTextFactory;
    private readonly Func<ShortcutText, ITextTransformationRequest> transformationRequestFactory;
    private readonly IQuickWriteStatisticSender quickWriteStatisticSender;
    private readonly IFeatureUsageHistory featureUsageHistory;

    public QuickWriteReplaceViewModel(
        IMiniDeepLLogger miniDeepLLogger,
        ITextPaster textPaster,
        IEventPublisher eventPublisher,
        ICurrentTextsViewModel currentTextsViewModel,
        IMiniDeepLViewModel miniDeepLViewModel,
        IObservableRewriteResult rewriteResult,
        Func<int, nint, string, QuickWriteShortcutText> shortcutTextFactory,
        Func<ShortcutText, ITextTransformationRequest> transformationRequestFactory,
        IQuickWriteStatisticSender quickWriteStatisticSender,
        IFeatureUsageHistory featureUsageHistory
    )
    {
        this.miniDeepLLogger = miniDeepLLogger;
        this.textPaster = textPaster;
        this.eventPublisher = eventPublisher;
        this.currentTextsViewModel = currentTextsViewModel;
        this.miniDeepLViewModel = miniDeepLViewModel;
        this.rewriteResult = rewriteResult;
        this.shortcutTextFactory = shortcutTextFactory;
        this.transformationRequestFactory = transformationRequestFactory;
        this.quickWriteStatisticSender = quickWriteStatisticSender;
        this.featureUsageHistory = featureUsageHistory;
        // A click passes MouseClick as the trigger; the trigger only reaches the ReplaceTextUsed
        // statistic.
        ReplaceCommand = new SimpleAsyncCommand(async () => await ReplaceSourceTextAsync(QuickWriteTrigger.MouseClick));
    }

    public ICommand ReplaceCommand { get; }
    public MiniDeepLQuickWritePasteState PasteState
    {
        get => pasteState;
        private set => SetAndRaisePropertyChanged(ref pasteState, value);
    }

    public async Task ReplaceSourceTextAsync(QuickWriteTrigger keyboardShortcut)
    {
        // Usage is recorded before the guard, so it counts even when there is nothing to paste.
        featureUsageHistory.RecordUsage(Features.PluginTransform);
        var rewriteInfo = rewriteResult.LatestRewriteInfo?.Response;
        string? rewrittenText = rewriteResult.LatestRewriteInfo?.Response?.RewrittenText;

        // A missing RewriteInfo, a missing response or an empty rewritten string aborts with a
        // warning and leaves PasteState unchanged.
        if (rewriteResult.LatestRewriteInfo is null || rewriteInfo is null || string.IsNullOrEmpty(rewrittenText))
        {
            miniDeepLLogger.Warning("Attempted to paste empty text from quick write");
            return;
        }

        miniDeepLLogger.Info($"Replacing source text with rewritten text of length {rewrittenText.Length}");

        PasteState = MiniDeepLQuickWritePasteState.Preparing;
        // This call sits outside the try, so an exception from either factory reaches the caller
        // and PasteState stays at Preparing.
        ITextTransformationRequest replaceRequest = CreateReplaceRequest(rewriteResult.LatestRewriteInfo);

        PasteState = MiniDeepLQuickWritePasteState.Pasting;
        try
        {
            quickWriteStatisticSender.SendQuickWriteStatistic(Action.ReplaceTextUsed, keyboardShortcut);
            // The language comes from the rewrite response; trigger and selection are sent as
            // Unspecified whatever keyboardShortcut was.
            bool pasteSuccessful = await textPaster.PasteAsync(
                new TransformedTextInfo(rewrittenText, rewriteInfo.DetectedLanguage, TransformedTextInfo.Trigger.Unspecified, TransformedTextInfo.Selection.Unspecified),
                replaceRequest,
                UserProduct.MiniDeepL
            );

            PasteState = pasteSuccessful ? MiniDeepLQuickWritePasteState.Success : MiniDeepLQuickWritePasteState.EditingError;

            if (pasteSuccessful)
            {
                quickWriteStatisticSender.SendQuickWriteStatistic(Action.ReplaceTextCompleted);
                quickWriteStatisticSender.SendQuickWriteCloseStatistic(QuickWriteCloseReason.TextReplaced);
                miniDeepLViewModel.CloseWindow();
                miniDeepLLogger.Info("Paste successful");
            }
            else
            {
                quickWriteStatisticSender.SendQuickWriteStatistic(Action.ReplaceTextFailed);
                // On failure the window is refocused instead of closed, and the not-editable
                // notification is shown for five seconds.
                miniDeepLViewModel.FocusWindow();
                eventPublisher.Publish(new Notification(currentTextsViewModel.CurrentTexts.quickTranslate_replace_notEditable)
                {
                    Lifetime = TimeSpan.FromSeconds(5)
                });
                miniDeepLLogger.Info("Paste failed");
            }
        }
        catch (Exception ex)
        {
            miniDeepLLogger.Warning("Could not paste text from quick write: {Exception}", ex);
            PasteState = MiniDeepLQuickWritePasteState.Error;
        }
    }

    /// <summary>
    /// Rebuilds the paste target from the request that produced the rewrite, so the text goes back
    /// to the process and window the source text came from.
    /// </summary>
    private ITextTransformationRequest CreateReplaceRequest(RewriteInfo rewriteInfo)
    {
        QuickWriteShortcutText shortcutText = shortcutTextFactory(rewriteInfo.Request.SourceProcessId, rewriteInfo.Request.SourceApplicationWindowHandle, rewriteInfo.Request.SourceText);
        return transformationRequestFactory(shortcutText);
    }
}

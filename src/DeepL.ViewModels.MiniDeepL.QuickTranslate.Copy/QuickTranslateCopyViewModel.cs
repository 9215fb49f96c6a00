/*
 * Copies the current quick translation to the clipboard, either through the bound command (counted
 * as a mouse click) or through a direct call that supplies its own trigger. A successful write
 * records a copy statistic and the TextCopied close reason, then closes the mini window. A failed
 * write is only logged, and the window stays open. Any exception is logged and not rethrown, so
 * callers awaiting the task never see it fail. The tracker is created in the constructor from the
 * mini window's Request, so that request must already be set when this view model is resolved.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DeepL.Models.Browser;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate.Copy;

public interface IQuickTranslateCopyViewModel
{
    ICommand CopyTranslationCommand
    {
        get;
    }

    Task CopyToClipboardAsync(MiniDeepLQuickTranslateTrigger trigger);
}

/// <summary>
/// Scoped view model behind the copy button; it reads the translation from the shared translation
/// provider and does not keep a copy of it.
/// </summary>
internal sealed class QuickTranslateCopyViewModel : ViewModelBase, IQuickTranslateCopyViewModel, IScopeInstance
{
    private readonly IClipboardWriter clipboardWriter;
    private readonly IQuickTranslateTranslationProvider translationProvider;
    private readonly IMiniDeepLViewModel miniDeepLViewModel;
    private readonly IMiniDeepLLogger miniDeepLLogger;
    private readonly IQuickTranslateTracker quickTranslateTracker;


    public ICommand CopyTranslationCommand
    {
        get;
    }

    public QuickTranslateCopyViewModel(
        IClipboardWriter clipboardWriter,
        IQuickTranslateTranslationProvider translationProvider,
        IMiniDeepLViewModel miniDeepLViewModel,
        IMiniDeepLLogger miniDeepLLogger,
        IQuickTranslateTrackerFactory trackerFactory)
    {
        this.clipboardWriter = clipboardWriter;
        this.translationProvider = translationProvider;
        this.miniDeepLViewModel = miniDeepLViewModel;
        this.miniDeepLLogger = miniDeepLLogger;
        // The tracker is bound to the request once here, so every statistic this instance records
        // belongs to the same popup request.
        this.quickTranslateTracker = this.quickTranslateTracker = trackerFactory.Create(this.miniDeepLViewModel.Request);

        // The predicate disables the command while the popup runs as the quick translate demo;
        // CopyToClipboardAsync itself does not check this.
        this.CopyTranslationCommand = new SimpleAsyncCommand(
            async () => { await this.CopyToClipboardAsync(MiniDeepLQuickTranslateTrigger.MouseClick); },
            () => this.miniDeepLViewModel.Request.OpenType != ContextualPopup.Display.ContextualPopupOpenType.MiniDeepLQuickTranslateDemo
        );
    }

    public async Task CopyToClipboardAsync(MiniDeepLQuickTranslateTrigger trigger)
    {
        try
        {
            this.miniDeepLLogger.Info($"Copying translation to clipboard. Length = {this.translationProvider.Translation.Length}");

            // The writer's boolean result picks the branch: true ends the quick translate session,
            // false leaves the window open for another try.
            if (await this.clipboardWriter.WriteTextToClipboardAsync(this.translationProvider.Translation))
            {
                this.quickTranslateTracker.RecordQuickTranslateStatistic(MiniDeepLQuickTranslateStatistic.Action.CopyTranslationSuccessful, trigger: trigger);
                // Both statistics are recorded before CloseWindow, so they are captured while the
                // session is still open.
                this.quickTranslateTracker.RecordQuickTranslateCloseStatistic(MiniDeepLQuickTranslateCloseReason.TextCopied);

                this.miniDeepLViewModel.CloseWindow();
                this.miniDeepLLogger.Info("Copying successful");
            }
            else
            {
                this.miniDeepLLogger.Info("Copying failed");
            }
        }
        catch (Exception ex)
        {
            // Catching here also covers exceptions thrown by the trackers and by CloseWindow after
            // a successful write.
            this.miniDeepLLogger.Error("Could not copy to clipboard: {Exception}", ex);
        }
    }

}

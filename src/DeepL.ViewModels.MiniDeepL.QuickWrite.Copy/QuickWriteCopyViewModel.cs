/*
 * Copies the latest rewrite to the clipboard for the Quick Write page, either through CopyCommand
 * or by a direct call with a given trigger. The rewritten text is read from the shared rewrite
 * result and written through the clipboard writer. Only when that write reports success does it
 * send the copy and close statistics and close the popup window. Empty text, a failed write and
 * any exception are logged, and in those cases the window stays open.
 */
using System.Windows.Input;
using DeepL.Models.Browser;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Copy;

/// <inheritdoc cref="IQuickWriteCopyViewModel"/>
internal sealed class QuickWriteCopyViewModel : ViewModelBase, IQuickWriteCopyViewModel, IScopeInstance
{
    private readonly IClipboardWriter clipboardWriter;
    private readonly IMiniDeepLLogger miniDeepLLogger;
    private readonly IMiniDeepLViewModel miniDeepLViewModel;
    private readonly IObservableRewriteResult rewriteResult;
    private readonly IQuickWriteStatisticSender quickWriteStatisticSender;

    public QuickWriteCopyViewModel(
        IClipboardWriter clipboardWriter,
        IMiniDeepLLogger miniDeepLLogger,
        IMiniDeepLViewModel miniDeepLViewModel,
        IObservableRewriteResult rewriteResult,
        IQuickWriteStatisticSender quickWriteStatisticSender)
    {
        this.clipboardWriter = clipboardWriter;
        this.miniDeepLLogger = miniDeepLLogger;
        this.miniDeepLViewModel = miniDeepLViewModel;
        this.rewriteResult = rewriteResult;
        this.quickWriteStatisticSender = quickWriteStatisticSender;
        // The command always reports the trigger as a mouse click; other callers pass their own
        // trigger to CopyToClipboardAsync.
        CopyCommand = new SimpleAsyncCommand(async () => await CopyToClipboardAsync(QuickWriteTrigger.MouseClick));
    }

    public ICommand CopyCommand { get; }

    public async Task CopyToClipboardAsync(QuickWriteTrigger trigger)
    {
        // A missing rewrite or a missing response gives null text, which takes the empty-text
        // branch below.
        var rewrittenText = rewriteResult.LatestRewriteInfo?.Response?.RewrittenText;
        if (string.IsNullOrEmpty(rewrittenText))
        {
            miniDeepLLogger.Warning("Attempted to copy empty text from quick write");
            return;
        }

        try
        {
            miniDeepLLogger.Info($"Copying rewritten text to clipboard. Length = {rewrittenText.Length}");

            if (await clipboardWriter.WriteTextToClipboardAsync(rewrittenText))
            {
                // Both statistics are sent only after a successful write; a failed write sends
                // neither.
                quickWriteStatisticSender.SendQuickWriteStatistic(MiniDeepLQuickWriteStatistic.Action.CopyText, trigger);
                quickWriteStatisticSender.SendQuickWriteCloseStatistic(QuickWriteCloseReason.TextCopied);

                miniDeepLViewModel.CloseWindow();
                miniDeepLLogger.Info("Copying successful");
            }
            else
            {
                miniDeepLLogger.Info("Copying failed");
            }
        }
        catch (Exception ex)
        {
            // Exceptions from the writer, the statistics or the closing of the window are logged
            // here and do not reach the command's caller.
            miniDeepLLogger.Error("Could not copy to clipboard: {Exception}", ex);
        }
    }
}

/*
 * Hands the latest quick-write rewrite over to the full write view. The command reads the most
 * recent rewrite info, sends an open-in-app statistic and a close statistic, and rebuilds a text
 * transformation request from the original popup request. It then asks the write view model to run
 * the rewrite in the app with the same style. Nothing happens while no rewrite info has been
 * recorded.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Helper;
using DeepL.Models.Browser;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Write;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic;
using DeepL.ViewModels.Write.Bridge;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.ToWeb;

internal sealed class EditInDeepLCommandViewModel : ViewModelBase, IScopeInstance, IEditInDeepLCommandViewModel
{
    private readonly IObservableRewriteResult rewriteResult;
    private readonly IWriteViewModel writeViewModel;
    private readonly IQuickWriteStatisticSender quickWriteStatisticSender;

    private readonly Func<int, nint, string, QuickTranslateShortcutText> shortcutTextFactory;
    private readonly Func<ShortcutText, ITextTransformationRequest> textTransformationRequestFactory;

    public ICommand OpenDeepLCommand { get; }

    public EditInDeepLCommandViewModel(IObservableRewriteResult rewriteResult, IWriteViewModel writeViewModel, IQuickWriteStatisticSender quickWriteStatisticSender, Func<int, nint, string, QuickTranslateShortcutText> shortcutTextFactory ,Func<ShortcutText, ITextTransformationRequest> textTransformationRequestFactory)
    {
        this.rewriteResult = rewriteResult;
        this.writeViewModel = writeViewModel;
        this.quickWriteStatisticSender = quickWriteStatisticSender;
        this.shortcutTextFactory = shortcutTextFactory;
        this.textTransformationRequestFactory = textTransformationRequestFactory;
        // The bound command always reports a mouse-click trigger. Other triggers need to call
        // OpenInWebAsync directly with their own value.
        OpenDeepLCommand = new SimpleAsyncCommand(async () => await OpenInWebAsync(QuickWriteTrigger.MouseClick));
    }

    public async Task OpenInWebAsync(QuickWriteTrigger trigger)
    {
        var rewriteInfo = rewriteResult.LatestRewriteInfo;

        // Statistics and the hand-over only happen once a rewrite has produced info.
        if (rewriteInfo is not null)
        {
            quickWriteStatisticSender.SendQuickWriteStatistic(MiniDeepLQuickWriteStatistic.Action.OpenInApp, trigger);
            quickWriteStatisticSender.SendQuickWriteCloseStatistic(QuickWriteCloseReason.AppOpened);

            var textTransformationRequest = CreateTextTransformationRequest(rewriteInfo.Request);

            // The style falls back to WriteStyle.Unspecified only when LatestRewriteInfo reads
            // null at this point.
            await writeViewModel.PerformRewriteInAppAsync(textTransformationRequest, rewriteResult.LatestRewriteInfo?.Style ?? WriteStyle.Unspecified);
        }
    }

    private ITextTransformationRequest CreateTextTransformationRequest(ContextualPopup.Display.ContextualPopupRequest request)
    {
        var quickTranslateShortcutText = shortcutTextFactory(request.SourceProcessId, request.SourceApplicationWindowHandle, request.SourceText);
        var textTransformationRequest = textTransformationRequestFactory(quickTranslateShortcutText);

        // The clipboard formats are copied across separately, because the shortcut text factory
        // receives only the process id, window handle and plain source text.
        textTransformationRequest.ClipboardFormattedTexts = request.ClipboardFormattedTexts;

        return textTransformationRequest;
    }
}

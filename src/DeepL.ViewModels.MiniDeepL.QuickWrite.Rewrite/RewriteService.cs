/*
 * Rewrites the source text of a contextual popup request and publishes each outcome. RewriteAsync
 * cancels any earlier run and resolves the text's language from a cache or the language detector.
 * It then takes the rewrite response from a cache or the write requester, recording the outcome in
 * a RewriteInfo whose State ends as Error, Cancelled or RewriteFinished. On every path the finally
 * block stores that RewriteInfo as LatestRewriteInfo and pushes it to ObserveRewriteResultChanges.
 * One CancellationTokenSource field is shared by all calls, so starting a new rewrite cancels the
 * previous one.
 */
using System.Globalization;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Tooling;
using DeepL.Models.Tooling.Features;
using DeepL.Models.Write;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Errors;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;

internal sealed class RewriteService : IRewriteService, IObservableRewriteResult, IScopeInstance, IDisposable
{
    private readonly IMiniDeepLLogger miniDeepLLogger;
    private readonly IWriteRequester writeRequester;
    private readonly ITextLanguageDetector textLanguageDetector;
    private readonly IRewriteCache rewriteCache;
    private readonly IQuickWriteStatisticSender quickWriteStatisticSender;
    private readonly ICurrentIdentity currentIdentity;
    private readonly Subject<RewriteInfo> resultChanged = new();
    private readonly CompositeDisposable compositeDisposable = new();
    private CancellationTokenSource? runningCancellationTokenSource;
    /// <summary>
    /// Both language lists are read once from the write requester when the service is built.
    /// </summary>
    public CultureInfo[] WriteSupportedLanguages { get; }
    public CultureInfo[] SupportedWriteStylesLanguages { get; }

    public RewriteService(
        IMiniDeepLLogger miniDeepLLogger,
        IWriteRequester writeRequester,
        ITextLanguageDetector textLanguageDetector,
        IRewriteCache rewriteCache,
        IQuickWriteStatisticSender quickWriteStatisticSender,
        ICurrentIdentity currentIdentity
    )
    {
        this.miniDeepLLogger = miniDeepLLogger;
        this.writeRequester = writeRequester;
        this.textLanguageDetector = textLanguageDetector;
        this.rewriteCache = rewriteCache;
        this.quickWriteStatisticSender = quickWriteStatisticSender;
        this.currentIdentity = currentIdentity;
        WriteSupportedLanguages = writeRequester.SupportedWriteLanguages;
        SupportedWriteStylesLanguages = writeRequester.SupportedWriteLanguagesWithStyles;
        resultChanged.DisposeLaterBy(compositeDisposable);
    }

    public IObservable<RewriteInfo> ObserveRewriteResultChanges => resultChanged.AsObservable();
    public RewriteInfo? LatestRewriteInfo { get; private set; }

    public async Task<RewriteInfo> RewriteAsync(ContextualPopupRequest request, WriteStyle writeStyle)
    {
        RewriteInfo rewriteState = new(request, writeStyle);
        try
        {
            // The return inside the try still runs the finally block, so a logged-out user also
            // updates LatestRewriteInfo and notifies observers.
            if (currentIdentity.GetAccessTokenWithoutRefresh().IsInvoluntarilyLogout())
            {
                rewriteState.State = QuickWriteState.Error;
                rewriteState.Error = QuickWriteError.InvoluntaryLogout;
                return rewriteState;
            }

            // A rewrite still awaiting with the old token gets that token cancelled before this
            // call creates its own source.
            Cancel();
            runningCancellationTokenSource = new();

            rewriteState.State = QuickWriteState.Rewriting;
            rewriteState.Error = QuickWriteError.Unspecified;
            rewriteState.Response = null;

            CheckForCancellation();
            // Language lookup is keyed by the source text; on a miss the detector's answer is
            // cached for the next request with the same text.
            rewriteState.Language = rewriteCache.GetCachedDetectedLanguage(request.SourceText);

            if (rewriteState.Language is null)
            {
                rewriteState.Language = await DetermineLanguageAsync(request.SourceText, runningCancellationTokenSource.Token);
                rewriteCache.CacheDetectedLanguage(request.SourceText, rewriteState.Language);
            }

            quickWriteStatisticSender.CurrentSourceLanguage = rewriteState.Language;

            CheckForCancellation();
            // The response cache is queried with the requested style only. The response is stored
            // under that same requested style even when a different style was applied.
            RewriteResponse? rewrittenText = rewriteCache.GetCachedRewriteResponse(writeStyle);
            if (rewrittenText is null)
            {
                CheckForCancellation();
                // Languages without style support fall back to WriteStyle.Default; the applied
                // style is kept in rewriteState.Style.
                WriteStyle styleToApply = DetermineWriteStyle(writeStyle, rewriteState);
                rewriteState.Style = styleToApply;

                CheckForCancellation();
                // ConfigureAwait(false) lets the rest of this method, including the finally block
                // and the observer notification, continue without the caller's context, possibly
                // on a thread-pool thread.
                rewrittenText = await writeRequester.RewriteTextAsync(
                    request.SourceText,
                    rewriteState.Language,
                    styleToApply,
                    runningCancellationTokenSource!.Token
                ).ConfigureAwait(false);
                rewriteCache.CacheRewriteResponse(writeStyle, rewrittenText);
            }

            CheckForCancellation();

            rewriteState.Response = rewrittenText;
            // The language reported by the response replaces the one from the cache or the
            // detector.
            rewriteState.Language = rewrittenText.DetectedLanguage;
            rewriteState.State = QuickWriteState.RewriteFinished;
        }
        catch (Exception ex)
        {
            miniDeepLLogger.Warning(
                "Could not rewrite text: {Exception}",
                ex
            );
            HandleException(ex, rewriteState);
        }
        finally
        {
            LatestRewriteInfo = rewriteState;
            TryOnResultChanged(rewriteState);
        }
        return rewriteState;
    }

    /// <summary>
    /// Skips publishing once the subject is disposed, and logs observer exceptions instead of
    /// rethrowing, so nothing escapes RewriteAsync's finally block.
    /// </summary>
    private void TryOnResultChanged(RewriteInfo rewriteInfo)
    {
        try
        {
            if (!resultChanged.IsDisposed)
            {
                resultChanged.OnNext(rewriteInfo);
            }
        }
        catch (Exception ex)
        {
            miniDeepLLogger.Warning(
                "Could not sent result changed object: {Exception}",
                ex
            );
        }
    }

    private WriteStyle DetermineWriteStyle(WriteStyle writeStyle, RewriteInfo rewriteState)
    {
        CheckForCancellation();
        // Example: if SupportedWriteStylesLanguages holds only en-US and the text was detected as
        // ja-JP, the requested style becomes Default.
        return SupportedWriteStylesLanguages.Any(l => l.Equals(rewriteState.Language)) ? writeStyle : WriteStyle.Default;
    }

    private void CheckForCancellation()
    {
        // Reads the field at call time, so it checks whichever source is current and does nothing
        // when there is none.
        runningCancellationTokenSource?.Token.ThrowIfCancellationRequested();
    }

    private async Task<CultureInfo> DetermineLanguageAsync(string sourceText, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        TextLanguageDetectionResponse result = await textLanguageDetector.DetectLanguageAsync(new TextTranslationRequest(sourceText), cancellationToken);
        return result.DetectedLanguage;
    }

    private void HandleException(Exception ex, RewriteInfo rewriteInfo)
    {
        // Cancellation only sets State to Cancelled, keeps the current Error value and skips the
        // warning.
        if (ex is OperationCanceledException)
        {
            rewriteInfo.State = QuickWriteState.Cancelled;
            return;
        }
        miniDeepLLogger.Warning(
            "Exception during rewrite use: {Exception}",
            ex
        );
        rewriteInfo.State = QuickWriteState.Error;
        // Known exception types map to specific errors; any other exception becomes
        // TechnicalError.
        rewriteInfo.Error = ex switch
        {
            TextTooLongException => QuickWriteError.CharacterLimitReached,
            UnknownDetectedLanguageException or WriteLanguageNotSupportedException => QuickWriteError.LanguageNotSupported,
            TooManyRequestsException => QuickWriteError.TooManyRequests,
            ServiceUnavailableForLegalReasonException => QuickWriteError.BlockedForLegalReason,
            QuotaLimitReachedException => QuickWriteError.QuotaLimitReached,
            _ => QuickWriteError.TechnicalError
        };
    }

    /// <summary>
    /// With no running source every step does nothing. Otherwise the source is cancelled, disposed
    /// and cleared, so the next RewriteAsync creates a fresh one.
    /// </summary>
    public void Cancel()
    {
        try
        {
            runningCancellationTokenSource?.Cancel();
        }
        catch (ObjectDisposedException)
        {
            // ignore: There can be a race condition where the cancellation token source was disposed between check and call
        }
        runningCancellationTokenSource?.Dispose();
        runningCancellationTokenSource = null;
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}

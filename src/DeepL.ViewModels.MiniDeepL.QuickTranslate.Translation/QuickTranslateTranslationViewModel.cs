/*
 * Translates the text captured by the quick-translate popup and publishes the state, error,
 * translated text and loading indicator to the UI. It also exposes the last result for other popup
 * view models, such as the open-in-app one. ScheduleFirstTranslation stores the source text and
 * must run before retries or target-language changes have text to work on. All runs are queued on
 * the main scheduler and share one running cancellation source, so starting a run cancels the
 * previous one. Results are cached by target culture, and the same-language error path switches
 * the target language and reschedules itself. Dispose cancels any running translation and drops
 * the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Tooling;
using DeepL.Models.Tooling.Features;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;

internal sealed class QuickTranslateTranslationViewModel
    : ViewModelBase,
        IQuickTranslateTranslationViewModel,
        IQuickTranslateTranslationProvider
{
    private readonly IHaveMainScheduler haveMainScheduler;
    private readonly IQuickTranslateTargetLanguageProvider targetLanguageProvider;

    private readonly IMiniDeepLLogger miniDeepLLogger;

    private readonly IQuickTranslateTracker quickTranslateTracker;

    private readonly ICurrentUser currentUser;
    private readonly ICurrentUserFeatures currentUserFeatures;
    private readonly ICurrentIdentity currentIdentity;
    private readonly ICurrentTextsViewModel currentTextsViewModel;

    private readonly IAccountPreferencesHandling accountPreferencesHandlings;
    private readonly ITextTranslationRequester textTranslationRequester;

    /// <summary>
    /// Cancellation source of the run in progress, or null. A run clears it on exit only if it
    /// still holds that run's own source.
    /// </summary>
    private CancellationTokenSource? runningCancellationTokenSource;

    private readonly CompositeDisposable compositeDisposable = [];
    /// <summary>
    /// Keyed only by target culture. A hit skips the translation requester entirely.
    /// </summary>
    private readonly IDictionary<CultureInfo, TextTranslationResult> cachedTextTranslations =
        new Dictionary<CultureInfo, TextTranslationResult>();

    /// <summary>
    /// The translating indicator appears only if a run lasts longer than 500 ms.
    /// </summary>
    private static readonly TimeSpan loadingIndicatorDelay = TimeSpan.FromMilliseconds(500);

    /// <summary>
    /// Text passed to the last ScheduleFirstTranslation. Retries, target-language changes and the
    /// logout acceptance all translate this value again.
    /// </summary>
    private string currentSourceText = string.Empty;

    private QuickTranslationState quickTranslationState;
    public QuickTranslationState QuickTranslationState
    {
        get => quickTranslationState;
        private set => SetAndRaisePropertyChanged(ref quickTranslationState, value);
    }

    private QuickTranslationError quickTranslationError;
    public QuickTranslationError QuickTranslationError
    {
        get => quickTranslationError;
        private set => SetAndRaisePropertyChanged(ref quickTranslationError, value);
    }

    private bool showLoadingIndicator;
    public bool ShowTranslatingIndicator
    {
        get => showLoadingIndicator;
        private set => SetAndRaisePropertyChanged(ref showLoadingIndicator, value);
    }

    /// <summary>
    /// Logout banner text with its "%@" placeholder removed rather than filled in.
    /// </summary>
    public string InvoluntaryLogoutMessage => currentTextsViewModel.CurrentTexts.logoutBanner_loggedOut.Replace("%@", string.Empty);

    /// <summary>
    /// Anonymous users, and signed-in users without Pro access to Translator, get the plain quota
    /// title; Pro users get the pro title.
    /// </summary>
    public string QuotaLimitReachedErrorTitle
    {
        get
        {
            if (currentUser.User.IsAnonymous
                || !currentUserFeatures.UserFeatures.IsUsingProAccessForProduct(UserProduct.Translator))
            {
                return currentTextsViewModel.CurrentTexts.mobile_translator_error_quota_exceeded_title;
            }

            return currentTextsViewModel.CurrentTexts.mobile_translator_error_quota_exceeded_pro_title;
        }
    }
    /// <summary>
    /// Three cases: anonymous gets the generic message, signed-in without Pro access gets the
    /// free-translator message, and Pro gets the pro-translator message.
    /// </summary>
    public string QuotaLimitReachedErrorDescription
    {
        get
        {
            if (!currentUser.User.IsAnonymous)
            {
                if (!currentUserFeatures.UserFeatures.IsUsingProAccessForProduct(UserProduct.Translator))
                {
                    return currentTextsViewModel.CurrentTexts.mobile_translator_error_quota_exceeded_free_translator_message;
                }
                return currentTextsViewModel.CurrentTexts.mobile_translator_error_quota_exceeded_pro_translator_message;
            }
            return currentTextsViewModel.CurrentTexts.mobile_translator_error_quota_exceeded_message;
        }
    }

    /// <summary>
    /// Set only while the same-language handler rewrites the target language, so that this change
    /// does not start a second translation through the target-language subscription.
    /// </summary>
    private bool isUpdatingTargetLanguage;

    private string translation = string.Empty;

    public string Translation
    {
        get => translation;
        private set => SetAndRaisePropertyChanged(ref translation, value);
    }

    /// <summary>
    /// Reset to null at the start of every run and set only on success. Readers therefore see null
    /// while translating, after cancellation and after any error.
    /// </summary>
    public TextTranslationResult? LastTextTranslationResult { get; private set; }

    public ICommand RetryCommand { get; }
    public ICommand AcceptInvoluntaryLogoutCommand { get; }

    public QuickTranslateTranslationViewModel(IHaveMainScheduler haveMainScheduler,
        IQuickTranslateTargetLanguageProvider targetLanguageProvider,
        IMiniDeepLViewModel miniDeepLViewModel,
        IMiniDeepLLogger miniDeepLLogger,
        IQuickTranslateTrackerFactory trackerFactory,
        ICurrentUser currentUser,
        ICurrentUserFeatures currentUserFeatures,
        ICurrentIdentity currentIdentity,
        ICurrentTextsViewModel currentTextsViewModel,
        IAccountPreferencesHandling accountPreferencesHandlings,
        ITextTranslationRequester textTranslationRequester)
    {
        this.haveMainScheduler = haveMainScheduler;
        this.targetLanguageProvider = targetLanguageProvider;
        this.miniDeepLLogger = miniDeepLLogger;
        this.quickTranslateTracker = quickTranslateTracker =
            trackerFactory.Create(miniDeepLViewModel.Request);
        this.currentUser = currentUser;
        this.currentUserFeatures = currentUserFeatures;
        this.currentIdentity = currentIdentity;
        this.currentTextsViewModel = currentTextsViewModel;
        this.accountPreferencesHandlings = accountPreferencesHandlings;
        this.textTranslationRequester = textTranslationRequester;

        // Stays Preparing until the first scheduled run sets Translating or Error.
        QuickTranslationState = QuickTranslationState.Preparing;

        // Retry re-translates the stored source text as a non-first translation, so same source
        // and target languages are allowed.
        RetryCommand = new SimpleCommand(ScheduleNextTranslation);
        // Approves the logout reason first; without that, ScheduleFirstTranslation would hit the
        // same logout check again. State and error are then reset before the first translation
        // reruns.
        AcceptInvoluntaryLogoutCommand = new SimpleCommand(() =>
        {
            currentIdentity.ApproveInvoluntarilyLogoutReason();
            QuickTranslationState = QuickTranslationState.Preparing;
            QuickTranslationError = QuickTranslationError.Unspecified;
            // Retry current translation
            ScheduleFirstTranslation(currentSourceText);
        });

        // Re-translates whenever the target language changes. The Where filter sits before
        // ObserveOn, so the guard flag is read when the change is raised, not after rescheduling
        // to the main scheduler.
        targetLanguageProvider
            .ObserveProperty(nameof(IQuickTranslateTargetLanguageProvider.TargetLanguage))
            // Don't trigger while TargetLanguageProvider's TargetLanguage is adjusted by translation use case
            .Where(_ => !isUpdatingTargetLanguage)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                ScheduleNextTranslation();
            })
            .DisposeLaterBy(compositeDisposable);
        
        // Re-raises InvoluntaryLogoutMessage when the texts object changes, so the bound banner
        // picks up the new wording.
        currentTextsViewModel
            .ObserveProperty(nameof(ICurrentTextsViewModel.CurrentTexts))
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                RaisePropertyChanged(nameof(InvoluntaryLogoutMessage));
            })
           .DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// The text is stored immediately, while the logout check and translation run later on the main
    /// scheduler. On involuntary logout the state becomes Error and the method returns without
    /// cancelling a running translation.
    /// </summary>
    public void ScheduleFirstTranslation(string sourceText)
    {
        currentSourceText = sourceText;

        haveMainScheduler.MainScheduler.ScheduleAsync(async () =>
        {
            // Created before the try block so that the finally block can compare it with the
            // shared field and dispose it whatever happens.
            var cancellationTokenSource = new CancellationTokenSource();
            try
            {
                if (currentIdentity.GetAccessTokenWithoutRefresh().IsInvoluntarilyLogout())
                {
                    QuickTranslationState = QuickTranslationState.Error;
                    QuickTranslationError = QuickTranslationError.InvoluntaryLogout;
                    quickTranslateTracker.RecordQuickTranslateStatistic(
                        MiniDeepLQuickTranslateStatistic.Action.UseErrorLogout,
                        MiniDeepLQuickTranslateCloseReason: MiniDeepLQuickTranslateCloseReason.Unspecified,
                        MiniDeepLQuickTranslateTrigger: MiniDeepLQuickTranslateTrigger.Unspecified);
                    return;
                }

                // Cancels the previous run before this run's source becomes the shared one.
                CancelTranslation();

                runningCancellationTokenSource = cancellationTokenSource;
                var cancellationToken = cancellationTokenSource.Token;

                // Passing true disallows same source and target language. Such text makes the
                // requester throw SameSourceAndTargetLanguageException, which HandleException
                // routes to the target-language switch.
                await TranslateAsync(cancellationToken, true);
            }
            catch (OperationCanceledException)
            {
                //Ignore
            }
            catch (Exception exception)
            {
                miniDeepLLogger.Error("Could not first translate in quick translate: {Exception}", exception);
            }
            finally
            {
                // A newer run may already have replaced the field; clearing it then would stop
                // CancelTranslation from reaching that newer run.
                if (runningCancellationTokenSource == cancellationTokenSource)
                {
                    runningCancellationTokenSource = null;
                }
                cancellationTokenSource.Dispose();
            }
        });
    }

    /// <summary>
    /// Unlike the first translation, there is no logout check here. The previous run is cancelled
    /// before the new source is created, and same-language translation is allowed.
    /// </summary>
    private void ScheduleNextTranslation()
    {
        haveMainScheduler.MainScheduler.ScheduleAsync(async () =>
        {
            CancelTranslation();

            var cancellationTokenSource = new CancellationTokenSource();
            try
            {
                runningCancellationTokenSource = cancellationTokenSource;

                await TranslateAsync(cancellationTokenSource.Token, false);
            }
            catch (Exception exception)
            {
                miniDeepLLogger.Error("Could not text translate in quick translate: {Exception}", exception);
            }
            finally
            {
                if (runningCancellationTokenSource == cancellationTokenSource)
                {
                    runningCancellationTokenSource = null;
                }
                cancellationTokenSource.Dispose();
            }
        });
    }

    /// <summary>
    /// Cancels and disposes the running source and clears the field. The cancelled run's finally
    /// block then finds a mismatch and only disposes its own reference.
    /// </summary>
    public void CancelTranslation()
    {
        try
        {
            // Cancel can throw ObjectDisposedException if the source was disposed meanwhile.
            runningCancellationTokenSource?.Cancel();
        }
        catch (ObjectDisposedException)
        {
            // Ignore. CancellationTokenSource can be disposed while executing Program, this is a race condition.
        }

        runningCancellationTokenSource?.Dispose();
        runningCancellationTokenSource = null;
    }

    private async Task TranslateAsync(CancellationToken cancellationToken, bool isFirstTranslation)
    {
        try
        {
            // Cleared before anything else, so a cancelled or failed run never leaves an older
            // result visible to readers.
            LastTextTranslationResult = null;

            QuickTranslationState = QuickTranslationState.Translating;
            QuickTranslationError = QuickTranslationError.Unspecified;
            quickTranslateTracker.RecordQuickTranslateStatistic(
                MiniDeepLQuickTranslateStatistic.Action.UseTranslationStarted,
                MiniDeepLQuickTranslateCloseReason: MiniDeepLQuickTranslateCloseReason.Unspecified,
                MiniDeepLQuickTranslateTrigger: MiniDeepLQuickTranslateTrigger.Unspecified);

            // Snapshots the text and target language. A later target change schedules a new run
            // instead of altering this one.
            var sourceText = currentSourceText;
            var targetLanguage = targetLanguageProvider.TargetLanguage;

            cancellationToken.ThrowIfCancellationRequested();

            // The using disposes the timer when the method ends. A run that finishes within 500 ms
            // therefore never shows the indicator.
            using var translatingIndicatorSubscription = Observable.Timer(loadingIndicatorDelay)
                .ObserveOn(haveMainScheduler.MainScheduler)
                .Subscribe(_ =>
                {
                    ShowTranslatingIndicator = true;
                });

            cancellationToken.ThrowIfCancellationRequested();

            // Cache lookup by target culture. For example, switching back to a culture already
            // translated reuses that result with no request.
            var translationResult = cachedTextTranslations.TryGetValue(targetLanguage, out var cachedResult)
                ? cachedResult
                : null;
            translationResult ??= await textTranslationRequester
                .TranslateAsync(new TextTranslationRequest(
                        sourceText,
                        targetLanguage,
                        accountPreferencesHandlings.ActiveGlossaryId)
                    {
                        AllowSameSourceAndTargetLanguage = isFirstTranslation is not true,
                    },
                    cancellationToken)
                .ConfigureAwait(true);
            // Writes back even cache hits. A run cancelled after this point still leaves its
            // result in the cache.
            cachedTextTranslations[targetLanguage] = translationResult;

            // A cancellation arriving now keeps the result out of Translation and
            // LastTextTranslationResult.
            cancellationToken.ThrowIfCancellationRequested();


            LastTextTranslationResult = translationResult;

            Translation = translationResult.TargetText;

            // The open-in-app flow checks for this state before seeding the main window with
            // LastTextTranslationResult.
            QuickTranslationState = QuickTranslationState.TranslationFinished;
            quickTranslateTracker.RecordQuickTranslateStatistic(
                MiniDeepLQuickTranslateStatistic.Action.UseTranslationFinished,
                MiniDeepLQuickTranslateCloseReason: MiniDeepLQuickTranslateCloseReason.Unspecified,
                MiniDeepLQuickTranslateTrigger: MiniDeepLQuickTranslateTrigger.Unspecified);
        }
        catch (Exception exception)
        {
            HandleException(exception);
        }
        finally
        {
            // Cleared on every exit path, including cancellation and errors.
            ShowTranslatingIndicator = false;
        }
    }

    /// <summary>
    /// Cancellation returns the state to Preparing and leaves the error untouched. Same-language
    /// errors trigger a language switch, and anything else becomes an error state.
    /// </summary>
    private void HandleException(Exception ex)
    {
        switch (ex)
        {
            case OperationCanceledException:
                quickTranslateTracker.RecordQuickTranslateStatistic(
                    MiniDeepLQuickTranslateStatistic.Action.UseTranslationCanceled,
                    MiniDeepLQuickTranslateCloseReason: MiniDeepLQuickTranslateCloseReason.Unspecified,
                    MiniDeepLQuickTranslateTrigger: MiniDeepLQuickTranslateTrigger.Unspecified);
                QuickTranslationState = QuickTranslationState.Preparing;
                return;

            case SameSourceAndTargetLanguageException sameSourceAndTargetLanguageException:
                HandleSameSourceAndTargetLanguageTranslationError(sameSourceAndTargetLanguageException);
                break;

            default:
                HandleGenericException(ex);
                break;
        }
    }

    /// <summary>
    /// Switches the target language to the detected source language and leaves the state at
    /// Preparing, then schedules a non-first run that allows same languages. That run resets the
    /// error to Unspecified when it starts.
    /// </summary>
    private void HandleSameSourceAndTargetLanguageTranslationError(SameSourceAndTargetLanguageException sameSourceAndTargetLanguageException)
    {
        miniDeepLLogger.Info("{Type} during quick translate use: {Exception}", nameof(SameSourceAndTargetLanguageException), sameSourceAndTargetLanguageException);

        var language = sameSourceAndTargetLanguageException.Language;

        // The flag is set and cleared synchronously around the update, which matches the
        // synchronous read in the subscription's Where filter.
        isUpdatingTargetLanguage = true;
        targetLanguageProvider.UpdateTargetLanguageWithSourceLanguage(language);
        isUpdatingTargetLanguage = false;

        QuickTranslationError = QuickTranslationError.SameSourceAndTargetLanguage;
        quickTranslateTracker.RecordQuickTranslateStatistic(
            MiniDeepLQuickTranslateStatistic.Action.UseTranslationSameSourceAndTargetLanguage,
            MiniDeepLQuickTranslateCloseReason: MiniDeepLQuickTranslateCloseReason.Unspecified,
            MiniDeepLQuickTranslateTrigger: MiniDeepLQuickTranslateTrigger.Unspecified);
        QuickTranslationState = QuickTranslationState.Preparing;

        ScheduleNextTranslation();
    }

    /// <summary>
    /// Logs a warning, sets the Error state and maps the exception type to an error value. Types
    /// not listed map to Generic.
    /// </summary>
    private void HandleGenericException(Exception ex)
    {
        miniDeepLLogger.Warning("Exception during quick translate use: {Exception}", ex);

        QuickTranslationState = QuickTranslationState.Error;
        QuickTranslationError = ex switch
        {
            TextTooLongException => QuickTranslationError.TextTooLong,
            TooManyRequestsException => QuickTranslationError.TooManyRequests,
            ServiceUnavailableForLegalReasonException => QuickTranslationError.BlockedForLegalReason,
            QuotaLimitReachedException => QuickTranslationError.QuotaLimitReached,
            _ => QuickTranslationError.Generic,
        };
        // Text-too-long gets one extra statistic split by account: anonymous first, then free
        // access for Translator, and Pro for everyone else.
        if (QuickTranslationError is QuickTranslationError.TextTooLong)
        {
            var user = currentUser.User;
            quickTranslateTracker.RecordQuickTranslateStatistic(
                user switch
                {
                    { IsAnonymous: true } => MiniDeepLQuickTranslateStatistic.Action.UseErrorSourceTextTooLongLoggedOut,
                    _ when user.UserFeatures.IsUsingFreeAccessForProduct(UserProduct.Translator) => MiniDeepLQuickTranslateStatistic.Action.UseErrorSourceTextTooLongFree,
                    _ => MiniDeepLQuickTranslateStatistic.Action.UseErrorSourceTextTooLongPro,
                },
                MiniDeepLQuickTranslateCloseReason: MiniDeepLQuickTranslateCloseReason.Unspecified,
                MiniDeepLQuickTranslateTrigger: MiniDeepLQuickTranslateTrigger.Unspecified);
        }
        quickTranslateTracker.RecordQuickTranslateStatistic(
            MiniDeepLQuickTranslateStatistic.Action.UseTranslationSameSourceAndTargetLanguage,
            MiniDeepLQuickTranslateCloseReason: MiniDeepLQuickTranslateCloseReason.Unspecified,
            MiniDeepLQuickTranslateTrigger: MiniDeepLQuickTranslateTrigger.Unspecified);
    }

    /// <summary>
    /// Cancels the running translation before disposing the subscriptions, so no pending work is
    /// left holding a live cancellation source.
    /// </summary>
    public void Dispose()
    {
        CancelTranslation();
        compositeDisposable.Dispose();
    }
}

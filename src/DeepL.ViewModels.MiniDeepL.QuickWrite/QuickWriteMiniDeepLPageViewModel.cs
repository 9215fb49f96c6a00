/*
 * Drives the quick-write tab of the mini window. Each rewrite sends the stored popup request and
 * the selected style to the rewrite service, then maps the returned state to UI flags, a diffed
 * result text and a detected language. Rewrites start on the main scheduler from OnShow, from the
 * error view's retry and first-rewrite signals, and from a changed style in the style selector.
 * OnInit must run first, since it stores the request every rewrite reads. OnHide and Dispose
 * cancel the service's rewrite, and user feature changes refresh the badge, tooltip and enabled
 * state.
 */
using DeepL.ViewModels.MiniDeepL.QuickWrite.Copy;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Diff;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Errors;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Replace;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Rewrite;
using DeepL.ViewModels.MiniDeepL.QuickWrite.StyleSelection;
using DeepL.ViewModels.MiniDeepL.QuickWrite.ToWeb;
using DeepL.ViewModels.Localization;
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Statistic;
using DeepL.Models.Write;
using DeepL.Models.ContextualPopup;
using System.Reactive.Disposables;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Statistics.Domain;
using System.Linq;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite;

internal sealed class QuickWriteMiniDeepLPageViewModel : AbstractMiniDeepLPageViewModel, IQuickWriteMiniDeepLPageViewModel, IScopeInstance
{
    /// <summary>
    /// Owns every subscription made in the constructor, and all of them end in Dispose.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable = [];

    private readonly IMiniDeepLViewModel miniDeepLViewModel;

    /// <summary>
    /// Result of the last rewrite. It stays null until the first rewrite returns, which
    /// CanApplyStyle treats as allowing styles.
    /// </summary>
    private RewriteInfo? currentState;

    private readonly IHaveMainScheduler haveMainScheduler;
    private readonly IRewriteService rewriteService;
    private readonly ICurrentUserFeatures currentUserFeatures;
    private readonly ICurrentUser currentUser;
    private readonly IFeatureUsageHistory featureUsageHistory;
    private readonly ICulturesViewModel culturesViewModel;

    /// <summary>
    /// Request stored by OnInit and used by every rewrite. While it is null, rewrites do nothing.
    /// </summary>
    private ContextualPopupRequest? writeRequest;
    private readonly IDialogConfigurationHandling dialogConfigurationHandling;
    private readonly IWriteDiffer writeDiffer;
    private readonly IQuickWriteStatisticSender quickWriteStatisticSender;

    /// <summary>
    /// Added to the window's minimum height each time the style panel opens.
    /// </summary>
    private static readonly int minWindowSizeIncreaseForStyles = 80;
    /// <summary>
    /// A rewrite that finishes sooner than this never shows the rewriting indicator.
    /// </summary>
    private static readonly TimeSpan loadingIndicatorDelay = TimeSpan.FromMilliseconds(500);


    public QuickWriteMiniDeepLPageViewModel(
        ICurrentTextsViewModel currentTextsViewModel,
        IMiniDeepLViewModel miniDeepLViewModel,
        IHaveMainScheduler haveMainScheduler,
        IRewriteService rewriteService,
        IQuickWriteErrorViewModel quickWriteErrorViewModel,
        IWriteStyleSelectionViewModel writeStyleSelectionViewModel,
        IQuickWriteCopyViewModel copyViewModel,
        IQuickWriteReplaceViewModel replaceViewModel,
        ICurrentUserFeatures currentUserFeatures,
        IEditInDeepLCommandViewModel openInDeepLViewModel,
        IDialogConfigurationHandling dialogConfigurationHandling,
        IWriteDiffer writeDiffer,
        IQuickWriteStatisticSender quickWriteStatisticSender,
        ICurrentUser currentUser,
        IFeatureUsageHistory featureUsageHistory,
        ICulturesViewModel culturesViewModel)
    {
        this.miniDeepLViewModel = miniDeepLViewModel;
        this.haveMainScheduler = haveMainScheduler;
        this.rewriteService = rewriteService;
        this.currentUserFeatures = currentUserFeatures;
        this.dialogConfigurationHandling = dialogConfigurationHandling;
        this.writeDiffer = writeDiffer;
        this.quickWriteStatisticSender = quickWriteStatisticSender;
        this.currentUser = currentUser;
        this.featureUsageHistory = featureUsageHistory;
        this.culturesViewModel = culturesViewModel;

        OpenInDeepLViewModel = openInDeepLViewModel;

        CurrentTextsViewModel = currentTextsViewModel;
        QuickWriteState = QuickWriteState.Unspecified;
        QuickWriteErrorViewModel = quickWriteErrorViewModel;
        WriteStyleSelectionViewModel = writeStyleSelectionViewModel;
        CopyViewModel = copyViewModel;
        ReplaceViewModel = replaceViewModel;
        // Starts with the first write-supported language the cultures view model finds, so
        // DetectedLanguage has a value before any rewrite. First throws if that lookup finds none.
        detectedLanguage = culturesViewModel.FindMany(this.rewriteService.WriteSupportedLanguages).First();

        ToggleStyleSelectionCommand = new SimpleCommand(() =>
        {
            // Flips the panel through the property setter, so the dependent flags are raised as
            // well.
            IsStyleSelectionVisible = !isStyleSelectionVisible;

            if (IsStyleSelectionVisible)
            {
                // Opening adds 80 to the current minimum height, while closing resets the minimum
                // instead of subtracting. Repeated toggles therefore do not stack the increase.
                miniDeepLViewModel.WindowMinHeight += minWindowSizeIncreaseForStyles;
                this.quickWriteStatisticSender.SendQuickWriteStatistic(MiniDeepLQuickWriteStatistic.Action.OpenStyles);
            }
            else
            {
                miniDeepLViewModel.ResetMinimumWindowSize();
            }
        });

        // A retry goes through ScheduleNextRewrite, and a first-rewrite signal goes through
        // PerformRewrite. Both end in PerformRewriteAsync.
        QuickWriteErrorViewModel.ObserveRetryRequest.Subscribe(_ => ScheduleNextRewrite()).DisposeLaterBy(compositeDisposable);
        QuickWriteErrorViewModel.ObserveFirstRewriteRequest.Subscribe(_ => PerformRewrite()).DisposeLaterBy(compositeDisposable);
        WriteStyleSelectionViewModel.ObserveRetryRequestOnStyleChange.Subscribe(wasChanged =>
        {
            // A pick in the selector flips the panel rather than setting it false. Only a real
            // change refreshes the style label and schedules a new rewrite.
            IsStyleSelectionVisible = !IsStyleSelectionVisible;

            if (wasChanged)
            {
                RaisePropertyChanged(nameof(SelectedStyleDisplayName));
                ScheduleNextRewrite();
            }
        }).DisposeLaterBy(compositeDisposable);

        // StartWith feeds in the current features, so the three dependent properties are raised
        // once straight away. Later changes are moved onto the main scheduler before they are
        // raised.
        currentUserFeatures.ObserveUserFeatureChanges.StartWith(currentUserFeatures.UserFeatures).ObserveOn(haveMainScheduler.MainScheduler).Subscribe(_ =>
        {
            RaisePropertyChanged(nameof(IsProBadgeVisible));
            RaisePropertyChanged(nameof(TabToolTipText));
            RaisePropertyChanged(nameof(IsEnabled));
        }).DisposeLaterBy(compositeDisposable);
    }

    public IQuickWriteErrorViewModel QuickWriteErrorViewModel { get; }

    public IWriteStyleSelectionViewModel WriteStyleSelectionViewModel { get; }

    public IQuickWriteCopyViewModel CopyViewModel { get; }

    public IQuickWriteReplaceViewModel ReplaceViewModel { get; }

    public IEditInDeepLCommandViewModel OpenInDeepLViewModel { get; }

    public override string TabTitle => CurrentTextsViewModel.CurrentTexts.miniDeepL_quickWrite_tabTitle;

    public override ContextualPopupPageIdentifier Identifier => ContextualPopupPageIdentifier.QuickWrite;

    public bool IsProBadgeVisible => currentUserFeatures.UserFeatures.IsUsingProAccessForProduct(UserProduct.Write);

    public string TabToolTipText
    {
        get
        {
            // A service level outside these three gives an empty tooltip.
            return currentUserFeatures.UserFeatures.Write.ServiceLevel switch
            {
                UserFeaturesServiceLevel.Free => CurrentTextsViewModel.CurrentTexts.miniDeepL_quickWrite_tabTitle_tooltip_free,
                UserFeaturesServiceLevel.Pro => CurrentTextsViewModel.CurrentTexts.miniDeepL_quickWrite_tabTitle_tooltip_pro,
                UserFeaturesServiceLevel.None => CurrentTextsViewModel.CurrentTexts.miniDeepL_quickWrite_tabTitle_tooltip_write_disabled,
                _ => string.Empty
            };
        }
    }


    /// <summary>
    /// The tab is disabled for a popup opened by a short mouse-click shortcut, even when the user
    /// can access Write.
    /// </summary>
    public bool IsEnabled => currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.Write) && miniDeepLViewModel.Request.OpenType is not ContextualPopupOpenType.MouseShortClickShortcut;

    public ICommand ToggleStyleSelectionCommand { get; }

    public string SelectedStyleDisplayName => WriteStyleSelectionViewModel.GetSelectedStyleDisplayName();

    private bool isStyleSelectionVisible;

    public bool IsStyleSelectionVisible
    {
        get => isStyleSelectionVisible;
        private set
        {
            // HasFailedToRewrite and CanApplyStyle read panel visibility, so they are raised along
            // with it.
            SetAndRaisePropertyChanged(ref isStyleSelectionVisible, value);
            RaisePropertyChanged(nameof(HasFailedToRewrite));
            RaisePropertyChanged(nameof(CanApplyStyle));
        }
    }

    public bool HasSuccessfulRewrittenText => QuickWriteState == QuickWriteState.RewriteFinished;

    private bool hasDetectedLanguage;

    public bool HasDetectedLanguage
    {
        get => hasDetectedLanguage;
        private set => SetAndRaisePropertyChanged(ref hasDetectedLanguage, value);
    }

    /// <summary>
    /// An error is not reported as failed while the style panel is open.
    /// </summary>
    public bool HasFailedToRewrite => !IsStyleSelectionVisible && QuickWriteState == QuickWriteState.Error;

    /// <summary>
    /// This is true before any result exists. After a result, it is true only if the result's
    /// language is in SupportedWriteStylesLanguages; for example, a finished rewrite in a language
    /// outside that list turns it false. It is also false whenever HasFailedToRewrite is true.
    /// </summary>
    public bool CanApplyStyle => !HasFailedToRewrite && (currentState == null || (currentState != null && rewriteService.SupportedWriteStylesLanguages.Any(l => l.Equals(currentState.Language))));

    public bool ShowNudge => !dialogConfigurationHandling.HasQuickWriteNudgeBeenShown;

    public void OnNudgeShown()
    {
        // Once set, ShowNudge stays false.
        dialogConfigurationHandling.HasQuickWriteNudgeBeenShown = true;
    }

    UiString writeFormattedText = UiString.Empty;

    public UiString WriteFormattedText
    {
        get => writeFormattedText;
        private set => SetAndRaisePropertyChanged(ref writeFormattedText, value);
    }

    private QuickWriteState state;
    public QuickWriteState QuickWriteState
    {
        get => state;
        private set
        {
            // Three derived flags read the state, so every state change raises all of them.
            SetAndRaisePropertyChanged(ref state, value);
            RaisePropertyChanged(nameof(HasSuccessfulRewrittenText));
            RaisePropertyChanged(nameof(HasFailedToRewrite));
            RaisePropertyChanged(nameof(CanApplyStyle));
        }
    }

    private bool showRewritingIndicator;

    public bool ShowRewritingIndicator
    {
        get => showRewritingIndicator;
        private set => SetAndRaisePropertyChanged(ref showRewritingIndicator, value);
    }

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    private CultureViewModel detectedLanguage;

    public CultureViewModel DetectedLanguage
    {
        get => detectedLanguage;
        private set => SetAndRaisePropertyChanged(ref detectedLanguage, value);
    }

    public void OnInit(ContextualPopupRequest req)
    {
        writeRequest = req;

        // Writes the field directly, so no change notification is raised for the panel here.
        isStyleSelectionVisible = false;
        quickWriteStatisticSender.CurrentRequest = req;

        // OnInit only prepares the state and seeds the selector with the request's style. The
        // first rewrite starts in OnShow.
        QuickWriteState = QuickWriteState.Preparing;
        WriteStyleSelectionViewModel.SetInitialWriteStyle(writeRequest.WriteStyle);
    }

    public void OnShow()
    {
        // Usage is recorded on every show, not only on the first one.
        featureUsageHistory.RecordUsage(Features.MiniDeepLWrite);
        RaisePropertyChanged(nameof(SelectedStyleDisplayName));
        PerformRewrite();
    }

    public void OnHide()
    {
        rewriteService.Cancel();
    }

    private void PerformRewrite()
    {
        // The work is queued on the main scheduler without awaiting it, so callers return
        // immediately.
        haveMainScheduler.MainScheduler.ScheduleAsync(async () =>
            await PerformRewriteAsync()
        );
    }

    private async Task PerformRewriteAsync()
    {
        try
        {
            if (writeRequest is null)
            {
                return;
            }

            // Rewriting is set before the call, and the service's returned state replaces it
            // afterwards.
            QuickWriteState = QuickWriteState.Rewriting;

            // The timer raises the indicator only if the rewrite is still running after 500 ms.
            // Leaving the using block disposes the timer, which keeps it from firing after a quick
            // rewrite. The finally block then hides the indicator in every case, including
            // exceptions.
            using (Observable.Timer(loadingIndicatorDelay).ObserveOn(haveMainScheduler.MainScheduler)
                       .Subscribe(_ => ShowRewritingIndicator = true))
            {
                quickWriteStatisticSender.SendQuickWriteStatistic(MiniDeepLQuickWriteStatistic.Action.RewriteF);
                // Uses whichever style the selector holds at this moment. The result is kept in
                // currentState for CanApplyStyle.
                currentState = await rewriteService.RewriteAsync(writeRequest, WriteStyleSelectionViewModel.SelectedStyle);
                // States other than the three below only update QuickWriteState, with no
                // statistic.
                QuickWriteState = currentState.State;

                switch (currentState.State)
                {
                    case QuickWriteState.Cancelled:
                        quickWriteStatisticSender.SendQuickWriteStatistic(MiniDeepLQuickWriteStatistic.Action.RewriteCancelled);
                        break;
                    case QuickWriteState.RewriteFinished:
                        HandleRewriteFinishedState(currentState, writeRequest.SourceText);
                        break;
                    case QuickWriteState.Error:
                        HandleErrorState(currentState);
                        break;
                }
            }
        }
        finally
        {
            ShowRewritingIndicator = false;
        }
    }

    private void HandleErrorState(RewriteInfo rewriteInfo)
    {
        // Limit statistics are sent only for the character-limit error.
        if (rewriteInfo.Error == QuickWriteError.CharacterLimitReached)
        {
            var user = currentUser.User;

            // Anonymous users map to one action, free Write users to a second, and everyone else
            // to a third.
            var actionToSend = user.IsAnonymous
                ? MiniDeepLQuickWriteStatistic.Action.CharacterLimitReachedAnonymous
                : user.UserFeatures.IsUsingFreeAccessForProduct(UserProduct.Write)
                    ? MiniDeepLQuickWriteStatistic.Action.CharacterLimitReachedFree
                    : MiniDeepLQuickWriteStatistic.Action.LimitReachedPro;

            quickWriteStatisticSender.SendQuickWriteStatistic(actionToSend);
        }

        // The generic error statistic is sent for every error, after any limit statistic.
        quickWriteStatisticSender.SendQuickWriteStatistic(MiniDeepLQuickWriteStatistic.Action.ErrorF, error: rewriteInfo.Error);

        if (rewriteInfo.Error == QuickWriteError.InvoluntaryLogout)
        {
            quickWriteStatisticSender.SendQuickWriteStatistic(MiniDeepLQuickWriteStatistic.Action.LoggedOutWithMiniDeepl);
        }
    }

    private void HandleRewriteFinishedState(RewriteInfo rewriteInfo, string sourceText)
    {
        quickWriteStatisticSender.SendQuickWriteStatistic(MiniDeepLQuickWriteStatistic.Action.RewriteC);

        // A finished rewrite without a response keeps the previous diffed text.
        if (rewriteInfo.Response is not null)
        {
            WriteFormattedText = writeDiffer.DetermineWriteDiff(sourceText, rewriteInfo.Response.RewrittenText);
        }

        if (rewriteInfo.Language is not null)
        {
            // The language switches only when it is write-supported and the cultures lookup finds
            // it; otherwise the current one is kept. HasDetectedLanguage becomes true in both
            // cases.
            DetectedLanguage = rewriteService.WriteSupportedLanguages.Contains(rewriteInfo.Language)
                ? culturesViewModel.Find(rewriteInfo.Language) ?? DetectedLanguage
                : DetectedLanguage;

            HasDetectedLanguage = true;
        }
    }

    private void ScheduleNextRewrite()
    {
        haveMainScheduler.MainScheduler.ScheduleAsync(async () =>
        {
            // The request is checked when the queued work actually runs, not when it was
            // scheduled.
            if (writeRequest is not null)
            {
                await PerformRewriteAsync();
            }
        });
    }

    #region IDisposable

    public void Dispose()
    {
        // Cancels any running rewrite before releasing the subscriptions.
        rewriteService.Cancel();
        compositeDisposable.Dispose();
    }

    #endregion
}

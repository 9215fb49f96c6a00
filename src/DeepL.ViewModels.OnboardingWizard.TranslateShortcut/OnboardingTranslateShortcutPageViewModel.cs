/*
 * Runs the interactive onboarding page where the user translates a sample text with the copy
 * shortcut. CurrentStep moves from TextSelection to ShortcutPress when SelectTextCommand runs. It
 * moves to Translated when the injected shortcut view model reports Ctrl+C+C, which also opens the
 * contextual popup. It moves to Replaced when an OnboardingReplaceText event arrives carrying the
 * replaced text. Each step change refreshes the three visibility flags the view binds to, and
 * ContinueCommand requests the next page. The page is offered only to users with access to the
 * consumer product.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.ContextualPopup;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Session;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Culture;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Messages;
using DeepL.ViewModels.OnboardingWizard.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.OnboardingWizard.TranslateShortcut;

internal sealed class OnboardingTranslateShortcutPageViewModel : AbstractOnboardingWizardPageViewModel, IOnboardingTranslateShortcutPageViewModel
{
    private readonly IDisplayContextualPopup displayContextualPopup;
    private readonly ILogger logger;
    private readonly ICurrentUserFeatures currentUserFeatures;
    private readonly ICurrentCultureInfo currentCultureInfo;
    private readonly ISessionManager sessionManager;
    /// <summary>
    /// Holds the page's progress. Always set it through CurrentStep, so the dependent visibility
    /// flags get notified.
    /// </summary>
    private OnboardingTranslateShortcutStep currentStep;
    private readonly CompositeDisposable disposables = new();
    private string translatedText = string.Empty;
    
    private readonly string koreanText = "잘했어요 :) 키보드 단축키를 사용하여 메시지를 번역했습니다.\u2028텍스트를 번역하고 싶을 때마다 “Ctrl + C + C”를 누르는 것이 가장 빠른 방법입니다. “바꾸기\"를 눌러 다시 붙여넣을 수 있습니다.";
    private readonly string englishText = "Well done :) You translated our message using the “Ctrl + C + C” shortcut. Click “Replace” or press Ctrl + R to paste the translation back into the document.";

    public OnboardingTranslateShortcutPageViewModel(
        IDisplayContextualPopup displayContextualPopup,
        ILogger logger,
        IEventAggregator events,
        IHaveMainScheduler haveMainScheduler,
        IOnboardingWizardShortcutPressViewModel shortcutPressViewModel,
        ICurrentUserFeatures currentUserFeatures,
        ICurrentCultureInfo currentCultureInfo,
        ISessionManager sessionManager)
    {
        ShortcutPressViewModel = shortcutPressViewModel;
        this.displayContextualPopup = displayContextualPopup;
        this.logger = logger;
        this.currentUserFeatures = currentUserFeatures;
        this.currentCultureInfo = currentCultureInfo;
        this.sessionManager = sessionManager;
        SelectTextCommand = new SimpleCommand(MoveToShortcutStep);
        currentStep = OnboardingTranslateShortcutStep.TextSelection;
        // Built once in the constructor, so the request keeps the InteractiveText of the culture
        // in effect at construction, even if InteractiveText later returns a different string.
        ContextualPopupRequest = new ContextualPopupRequest()
        {
            SourceText = InteractiveText,
            Page = ContextualPopupPageIdentifier.WritingAssistant,
            OpenType = ContextualPopupOpenType.ShowOnboarding
        };
        ContinueCommand = new SimpleCommand(() =>
        {
            sessionManager.Signal();
            StatisticsTracker?.RecordUserAction(OnboardingWizardStatistic.Action.FinishOnboardingPage4);
            RequestNextPage();
        });
        // Replace events are moved to the main scheduler before they change bound properties. Both
        // subscriptions stay in disposables until Dispose.
        events.Observe<OnboardingReplaceText>()
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(MoveToTextReplacedStep)
            .DisposeLaterBy(disposables);
        shortcutPressViewModel.ObserveShortcutPressedRequest
            .Subscribe(_ => MoveToTranslateStep())
            .DisposeLaterBy(disposables);
    }

    public override OnboardingWizardPageIdentifier Identifier => OnboardingWizardPageIdentifier.TranslateShortcutPage;
    public OnboardingTranslateShortcutStep CurrentStep
    {
        get => currentStep;
        set
        {
            // Notifications for the derived flags go out only when the step actually changed.
            if (SetAndRaisePropertyChanged(ref currentStep, value))
            {
                RaisePropertyChanged(nameof(IsTranslatePromptTextVisible));
                RaisePropertyChanged(nameof(IsTextToTranslateVisible));
                RaisePropertyChanged(nameof(IsContinueButtonVisible));
            }
        }
    }

    public ICommand ContinueCommand { get; }
    public string InteractiveText
    {
        get
        {
            // Only the two-letter language code "ko" selects the Korean text; every other culture
            // gets the English text. The value is re-evaluated on each read.
            if (currentCultureInfo.CurrentCulture.TwoLetterISOLanguageName.Equals("ko"))
            {
                return koreanText;
            }

            return englishText;
        }
    }
    public string TranslatedText
    {
        get => translatedText;
        set => SetAndRaisePropertyChanged(ref translatedText, value);
    }
    /// <summary>
    /// Visibility per step: the prompt shows in TextSelection and ShortcutPress, the text to
    /// translate in every step but Replaced, and Continue in Translated and Replaced. For example,
    /// at Translated the text and Continue show but the prompt is hidden.
    /// </summary>
    public bool IsTranslatePromptTextVisible => CurrentStep is OnboardingTranslateShortcutStep.TextSelection or OnboardingTranslateShortcutStep.ShortcutPress;
    public IOnboardingWizardShortcutPressViewModel ShortcutPressViewModel { get; }
    public bool IsTextToTranslateVisible => CurrentStep is not OnboardingTranslateShortcutStep.Replaced;
    public bool IsContinueButtonVisible => CurrentStep is OnboardingTranslateShortcutStep.Translated or OnboardingTranslateShortcutStep.Replaced;

    public ContextualPopupRequest ContextualPopupRequest { get; set; }
    public ICommand SelectTextCommand { get; }

    /// <summary>
    /// A user without consumer product access never sees this page; the wizard goes on to the next
    /// page that can be shown.
    /// </summary>
    public override bool CanShow() => currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.Consumer);

    private void MoveToShortcutStep()
    {
        sessionManager.Signal();
        CurrentStep = OnboardingTranslateShortcutStep.ShortcutPress;
        StatisticsTracker.RecordPageShown(OnboardingWizardStatistic.Step.WriteStartPage4);
    }

    /// <summary>
    /// Runs from any step, not only ShortcutPress, so a shortcut detected during TextSelection also
    /// lands on Translated. Statistics are recorded before the step changes, and the popup is shown
    /// last.
    /// </summary>
    public void MoveToTranslateStep()
    {
        StatisticsTracker.RecordUserAction(OnboardingWizardStatistic.Action.StartOnboardingCtrlCC);
        StatisticsTracker.RecordPageShown(OnboardingWizardStatistic.Step.TranslateStartPage4);
        CurrentStep = OnboardingTranslateShortcutStep.Translated;
        logger.Info("Triggering quick translate for onboarding");
        displayContextualPopup.Show(ContextualPopupRequest);
    }

    /// <summary>
    /// The step changes before TranslatedText is set, so the Replaced visibility flags update ahead
    /// of the text.
    /// </summary>
    private void MoveToTextReplacedStep(OnboardingReplaceText onboardingReplaceText)
    {
        CurrentStep = OnboardingTranslateShortcutStep.Replaced;
        StatisticsTracker.RecordPageShown(OnboardingWizardStatistic.Step.ReplacePage4);
        TranslatedText = onboardingReplaceText.Text;
    }

    protected override void HandleClosing()
    {
        // Maps the step the user left from to the same statistic step that was recorded when that
        // step was entered. Any value outside the four steps maps to Unknown.
        StatisticsTracker.RecordOnboardingClosed(currentStep switch
        {
            OnboardingTranslateShortcutStep.TextSelection => OnboardingWizardStatistic.Step.EditWaitPage4,
            OnboardingTranslateShortcutStep.ShortcutPress => OnboardingWizardStatistic.Step.WriteStartPage4,
            OnboardingTranslateShortcutStep.Translated => OnboardingWizardStatistic.Step.TranslateStartPage4,
            OnboardingTranslateShortcutStep.Replaced => OnboardingWizardStatistic.Step.ReplacePage4,
            _ => OnboardingWizardStatistic.Step.Unknown
        });
    }

    protected override void HandlePageShowing() => StatisticsTracker.RecordPageShown(OnboardingWizardStatistic.Step.EditWaitPage4);

    public void Dispose() => disposables.Dispose();
}

/*
 * Drives the onboarding login page, which leaves itself as soon as a user account is in use. The
 * constructor wires four commands and watches the current user. Login and free trial open the OIDC
 * login or sign-up display, skip requests the next page directly, and the privacy link opens an
 * external site. Every command first signals the session manager, then records a statistic where
 * one applies. Whether the page is visible depends on the B2B app usage rule, while CanShow always
 * allows it.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Session;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Utm;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.OnboardingWizard.Display;
using DeepL.ViewModels.Oidc.Display;

namespace DeepL.ViewModels.OnboardingWizard.Login;

internal sealed class OnboardingLoginPageViewModel : AbstractOnboardingWizardPageViewModel, IOnboardingLoginPageViewModel
{
    private readonly IDisplayExternalSites displayExternalSites;
    private readonly IDisplayOidcLogin displayOidcLogin;
    private readonly IB2BAppUsageSpecification b2BAppUsageSpecification;
    private readonly ISessionManager sessionManager;
    private readonly IDisplayOidcSignUp displayOidcSignUp;
    private readonly CompositeDisposable compositeDisposable = new();

    public OnboardingLoginPageViewModel(
        IDisplayExternalSites displayExternalSites,
        IDisplayOidcLogin displayOidcLogin,
        ICurrentUser currentUser,
        IB2BAppUsageSpecification b2BAppUsageSpecification,
        ISessionManager sessionManager,
        IDisplayOidcSignUp displayOidcSignUp)
    {
        this.displayExternalSites = displayExternalSites;
        this.displayOidcLogin = displayOidcLogin;
        this.b2BAppUsageSpecification = b2BAppUsageSpecification;
        this.sessionManager = sessionManager;
        this.displayOidcSignUp = displayOidcSignUp;
        VisitPrivacyPolicyCommand = new SimpleCommand(VisitPrivacyPolicy);
        SkipCommand = new SimpleCommand(ExecuteSkipCommand);
        LoginCommand = new SimpleCommand(ExecuteLoginCommand);
        StartFreeTrialCommand = new SimpleCommand(ExecuteStartFreeTrialCommand);
        
        // StartWith makes a user who is already signed in count at once. Take(1) requests the next
        // page only once, even if later user changes also use an account. The subscription stays
        // in compositeDisposable until Dispose.
        currentUser.ObserveUserChanges
            .StartWith(currentUser.User)
            .Where(user => user.UsingAnAccount)
            .Take(1)
            .Subscribe(_ => RequestNextPage())
            .DisposeLaterBy(compositeDisposable);
    }

    public override OnboardingWizardPageIdentifier Identifier => OnboardingWizardPageIdentifier.LoginPage;
    
    /// <summary>
    /// Builds a new UiString on every read, so it always reflects the current texts. Clicks on the
    /// hyperlink part go to VisitPrivacyPolicyCommand.
    /// </summary>
    public UiString PrivacyPolicy => new(
        CurrentTextsViewModel.CurrentTexts.onboarding_accept_our_privacy_policy,
        new UiStringWithHyperLinkPart(CurrentTextsViewModel.CurrentTexts.onboarding_privacy_policy, "OnboardingWindow_LoginPage_PrivacyPolicy_VisitHyperlink")
        {
            HyperLinkCommand = VisitPrivacyPolicyCommand,
            Underline = true,
            AutomationId = "OnboardingWindow_LoginPage_PrivacyPolicyHyperlink"
        });
    
    /// <summary>
    /// Visibility and CanShow are separate: CanShow always returns true, while this hides the page
    /// when the B2B app usage rule does not allow it.
    /// </summary>
    public override bool IsVisible => b2BAppUsageSpecification.IsAllowed();
    public ICommand VisitPrivacyPolicyCommand { get; }
    public ICommand LoginCommand { get; }
    public ICommand StartFreeTrialCommand { get; }
    public ICommand SkipCommand { get; }

    private void VisitPrivacyPolicy()
    {
        sessionManager.Signal();
        displayExternalSites.ShowPrivacyPolicySite(ViewOpenedKind.Onboarding);
    }

    public override bool CanShow() => true;

    private void ExecuteLoginCommand()
    {
        sessionManager.Signal();
        StatisticsTracker.RecordUserAction(OnboardingWizardStatistic.Action.LoginButtonClicked);
        displayOidcLogin.Show();
    }
    
    private void ExecuteSkipCommand()
    {
        sessionManager.Signal();
        StatisticsTracker.RecordUserAction(OnboardingWizardStatistic.Action.SkipLoginAndFreeTrialButtonClick);
        RequestNextPage();
    }
    
    private void ExecuteStartFreeTrialCommand()
    {
        sessionManager.Signal();
        StatisticsTracker.RecordUserAction(OnboardingWizardStatistic.Action.FreeTrialButtonClicked);
        // The sign-up request carries the onboarding UTM campaign as a parameter string.
        displayOidcSignUp.Show(UtmCampaign.WinOnboarding.ToParameterString());
    }

    /// <summary>
    /// Closing and showing both record the LoginMainPage2 step.
    /// </summary>
    protected override void HandleClosing() => StatisticsTracker.RecordOnboardingClosed(OnboardingWizardStatistic.Step.LoginMainPage2);

    protected override void HandlePageShowing() => StatisticsTracker.RecordPageShown(OnboardingWizardStatistic.Step.LoginMainPage2);
    
    /// <summary>
    /// Ends the user-change subscription.
    /// </summary>
    public void Dispose() => compositeDisposable.Dispose();
}

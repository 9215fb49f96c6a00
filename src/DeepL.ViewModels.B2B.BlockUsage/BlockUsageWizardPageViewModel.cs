/*
 * Onboarding wizard login page that applies while usage is blocked. It embeds the shared block
 * content, a privacy-policy link and a theme flag, and requests the next page once the content
 * reports a valid login. IsVisible and CanShow are both true only while the usage specification
 * returns false. Closing is always refused; instead the close prompt is shown with an action that
 * records the onboarding-closed statistic.
 */
using System.Reactive.Disposables;
using System.Windows.Input;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.OnboardingWizard.Display;
using DeepL.ViewModels.Theming;

namespace DeepL.ViewModels.B2B.BlockUsage;

internal sealed class BlockUsageWizardPageViewModel : AbstractOnboardingWizardPageViewModel, IBlockUsageWizardPageViewModel, IDisposable
{
    private readonly IDisplayExternalSites displayExternalSites;
    private readonly IB2BAppUsageSpecification b2BAppUsageSpecification;
    private readonly IDisplayClosePrompt displayClosePrompt;
    private readonly IUiThemingViewModel themingViewModel;
    private readonly CompositeDisposable compositeDisposable = new();

    public BlockUsageWizardPageViewModel(
        IDisplayExternalSites displayExternalSites,
        IBlockUsageContentViewModel blockUsageContentViewModel,
        IB2BAppUsageSpecification b2BAppUsageSpecification,
        IDisplayClosePrompt displayClosePrompt,
        IUiThemingViewModel themingViewModel
    )
    {
        BlockUsageContentViewModel = blockUsageContentViewModel;
        this.displayExternalSites = displayExternalSites;
        this.b2BAppUsageSpecification = b2BAppUsageSpecification;
        this.displayClosePrompt = displayClosePrompt;
        this.themingViewModel = themingViewModel;
        VisitPrivacyPolicyCommand = new SimpleCommand(VisitPrivacyPolicy);

        blockUsageContentViewModel
            .ObserveValidLoginDetected.Subscribe(_ => RequestNextPage())
            .DisposeLaterBy(compositeDisposable);
    }

    public override OnboardingWizardPageIdentifier Identifier => OnboardingWizardPageIdentifier.Login;

    public bool IsLightTheme => themingViewModel.AppliedTheme == SupportedUiTheme.Light;

    public IBlockUsageContentViewModel BlockUsageContentViewModel { get; }

    /// <summary>
    /// Builds a new UiString on each access, so it reflects the current localized texts. Its
    /// hyperlink part runs VisitPrivacyPolicyCommand.
    /// </summary>
    public UiString PrivacyPolicy =>
        new UiString(
            CurrentTextsViewModel.CurrentTexts.onboarding_accept_our_privacy_policy,
            new UiStringWithHyperLinkPart(CurrentTextsViewModel.CurrentTexts.onboarding_privacy_policy, "OnboardingWindow_LoginPage_PrivacyPolicy_VisitHyperlink") { HyperLinkCommand = VisitPrivacyPolicyCommand, Underline = true, AutomationId = "OnboardingWizardWindow_BlockFreeUsageLoginPage_PrivacyPolicyHyperlink" }
        );

    /// <summary>
    /// IsVisible and CanShow share the same check, and it is evaluated on each access.
    /// </summary>
    public override bool IsVisible => !b2BAppUsageSpecification.IsAllowed();

    public ICommand VisitPrivacyPolicyCommand { get; }

    private void VisitPrivacyPolicy()
    {
        displayExternalSites.ShowPrivacyPolicySite(ViewOpenedKind.OnboardingBlockFreeLoginPageVisitPrivacyPolicy);
    }

    protected override void HandlePageShowing()
    {
        // Records the log-in-required step each time the page is shown.
        StatisticsTracker.RecordPageShown(OnboardingWizardStatistic.Step.LogInRequired);
    }

    public override bool CanShow() => !b2BAppUsageSpecification.IsAllowed();

    public override bool CanClose()
    {
        // The closing statistic is handed to the prompt rather than recorded here.
        displayClosePrompt.Show(() => StatisticsTracker.RecordOnboardingClosed(OnboardingWizardStatistic.Step.LogInRequired));

        // Always returns false, so the wizard is never closed directly from this page and the
        // prompt decides instead.
        return false;
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}

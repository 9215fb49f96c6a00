/*
 * Watches user changes and enforces the block. When usage is not allowed and the onboarding wizard
 * is not showing, it brings up the main window. Once that window is active, it blocks the window
 * and shows the block-usage view. Both subscriptions run on the main scheduler and end on Dispose.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Oidc.Api;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.OnboardingWizard.Display;

namespace DeepL.ViewModels.B2B.BlockUsage;

internal sealed class BlockUsageListener : IContainerInstance, IDisposable
{
    private readonly CompositeDisposable compositeDisposable = new();

    public BlockUsageListener(
        IHaveMainScheduler haveMainScheduler,
        ICurrentUser currentUser,
        IDisplayBlockUsageView displayBlockUsageView,
        IDisplayMainWindow displayMainWindow,
        IMainWindowActivationObserver mainWindowActivationObserver,
        IB2BAppUsageSpecification b2BFreeUsageAllowedSpecification,
        IMainWindowBlockStateToggler mainWindowBlockStateToggler,
        IDisplayOnboardingWizard displayOnboardingWizard
    )
    {
        currentUser
            .ObserveUserChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                // Runs on every user change but is skipped while the onboarding wizard is showing.
                if (!b2BFreeUsageAllowedSpecification.IsAllowed() && !displayOnboardingWizard.IsShowing)
                {
                    displayMainWindow.DisplayWindow(MainWindowPage.AogDefault);
                }
            })
            .DisposeLaterBy(compositeDisposable);

        currentUser
            .ObserveUserChanges
            .SelectUnit()
            .CombineLatest(mainWindowActivationObserver.ObserveMainWindowActivation.Select(active => active), (_, active) => active)
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Where(active => active)
            .Subscribe(_ =>
            {
                // The IsShowing check stops repeated activations from showing the view again while
                // it is already open.
                if (!b2BFreeUsageAllowedSpecification.IsAllowed() && !displayBlockUsageView.IsShowing && !displayOnboardingWizard.IsShowing)
                {
                    mainWindowBlockStateToggler.ToggleBlockState(true);
                    displayBlockUsageView.Show();
                }
            })
            .DisposeLaterBy(compositeDisposable);
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}

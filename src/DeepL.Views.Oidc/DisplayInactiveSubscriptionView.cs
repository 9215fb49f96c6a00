/*
 * Shows the inactive-subscription dialog and returns the user's answer. A call made while it is
 * already open answers Cancel at once. Otherwise ShowAsync schedules ShowImpl on the main
 * scheduler, which keeps the window in currentView while the modal dialog runs. A call made
 * meanwhile only tries to focus that window. currentView is cleared in a finally block, so
 * IsShowing turns false again even if showing the dialog throws.
 */
using System;
using System.Threading.Tasks;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Oidc.Display;
using DeepL.Views.Helper;

namespace DeepL.Views.Oidc;

internal sealed class DisplayInactiveSubscriptionView : IDisplayInactiveSubscriptionView, IContainerInstance
{
    private readonly IHaveMainScheduler haveMainScheduler;
    private readonly ICurrentActiveWindow currentActiveWindow;
    private readonly ILogger logger;
    private readonly Func<IInactiveSubscriptionViewModel> inactiveSubscriptionViewModelFactory;
    private readonly Func<IInactiveSubscriptionViewModel, InactiveSubscriptionView> inactiveSubscriptionViewFactory;

    private InactiveSubscriptionView? currentView;
    public bool IsShowing => currentView != null;

    public DisplayInactiveSubscriptionView(
        ILogger logger,
        IHaveMainScheduler haveMainScheduler,
        ICurrentActiveWindow currentActiveWindow,
        Func<IInactiveSubscriptionViewModel> inactiveSubscriptionViewModelFactory,
        Func<IInactiveSubscriptionViewModel, InactiveSubscriptionView> inactiveSubscriptionViewFactory)
    {
        this.logger = logger;
        this.haveMainScheduler = haveMainScheduler;
        this.currentActiveWindow = currentActiveWindow;
        this.inactiveSubscriptionViewFactory = inactiveSubscriptionViewFactory;
        this.inactiveSubscriptionViewModelFactory = inactiveSubscriptionViewModelFactory;
    }

    /// <inheritdoc />
    public Task<InactiveSubscriptionAnswer> ShowAsync()
    {
        if (currentView != null)
        {
            TryFocusCurrentView();
            return Task.FromResult(InactiveSubscriptionAnswer.Cancel);
        }
        return haveMainScheduler.MainScheduler.Schedule(ShowImpl);
    }

    private InactiveSubscriptionAnswer ShowImpl()
    {
        var viewModel = inactiveSubscriptionViewModelFactory();
        currentView = inactiveSubscriptionViewFactory(viewModel);
        try
        {
            // Replaces the owner that the view's constructor set, falling back to GetCurrentWindow
            // when no window is active.
            currentView.Owner = currentActiveWindow.GetCurrentActiveWindow() ?? currentActiveWindow.GetCurrentWindow();
            currentView.ShowDialog();
            // ShowDialog blocks until the window closes, so the answer is read only after the user
            // has responded through the view model.
            return viewModel.Answer;
        }
        finally
        {
            currentView = null;
        }
    }

    private void TryFocusCurrentView()
    {
        if (currentView == null) return;
        // Focusing is scheduled on the main scheduler. The null-conditional covers the dialog
        // closing before this runs, and a failing Focus is only logged.
        haveMainScheduler.MainScheduler.Schedule(() =>
        {
            try
            {
                currentView?.Focus();
            }
            catch (Exception ex)
            {
                logger.Warning("Could not focus on view: {Exception}", ex);
            }
        });
    }
}

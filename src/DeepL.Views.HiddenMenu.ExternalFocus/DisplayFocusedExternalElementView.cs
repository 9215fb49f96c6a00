/*
 * Shows and hides one window for a focused external element, building a fresh view model and view
 * each time it is shown. Show and Hide both queue their work on the main scheduler, so the fields
 * are only changed there. IsVisible is true exactly while a view is held. Show turns observing on
 * before it builds and opens the view. Hide closes the view, turns observing off and drops the
 * view.
 */
#nullable enable
using System;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.HiddenMenu.ExternalFocus;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;

namespace DeepL.Views.HiddenMenu.ExternalFocus;

internal class DisplayFocusedExternalElementView : IDisplayFocusedExternalElementView, IContainerInstance
{
    private readonly Func<IFocusedExternalElementViewModel> viewModelFactory;
    private readonly Func<IFocusedExternalElementViewModel, FocusedExternalElementView> viewFactory;
    private readonly IHaveMainScheduler haveMainScheduler;

    private FocusedExternalElementView? currentView;
    private IFocusedExternalElementViewModel? currentViewModel;

    public bool IsVisible => this.currentView != null;

    public DisplayFocusedExternalElementView(
        Func<IFocusedExternalElementViewModel> viewModelFactory,
        Func<IFocusedExternalElementViewModel, FocusedExternalElementView> viewFactory,
        IHaveMainScheduler haveMainScheduler)
    {
        this.viewFactory = viewFactory;
        this.viewModelFactory = viewModelFactory;
        this.haveMainScheduler = haveMainScheduler;
    }

    public void Show()
    {
        this.haveMainScheduler.MainScheduler.Schedule(() =>
        {
            // The check runs inside the queued action, so several Show calls queued before the
            // first one runs still create only one view.
            if (!this.IsVisible)
            {
                this.currentViewModel = this.viewModelFactory();
                this.currentViewModel.IsObserving = true;
                this.currentView = this.viewFactory(this.currentViewModel);
                this.currentView.Show();
            }
        });
    }

    public void Hide()
    {
        this.haveMainScheduler.MainScheduler.Schedule(() =>
        {
            // Hiding while nothing is shown does nothing.
            if (this.IsVisible)
            {
                this.currentView?.Close();
                if (this.currentViewModel != null)
                {
                    this.currentViewModel.IsObserving = false;
                }

                // Clearing the view makes IsVisible false, so the next Show builds a new view
                // model and a new view.
                this.currentView = null;
            }
        });
    }
}

/*
 * Opens the user migration window as a modal dialog on the main scheduler, owned by the current
 * window. Show returns once the work is scheduled. A new view model and view are built for every
 * call, and nothing tracks whether one is already open.
 */
using System;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Oidc.Display;
using DeepL.Views.Helper;

namespace DeepL.Views.Oidc;

internal sealed class DisplayUserMigrationView : IDisplayUserMigrationView, IContainerInstance
{
    private readonly Func<IUserMigrationViewModel> viewModelFactory;
    private readonly Func<IUserMigrationViewModel, UserMigrationView> viewFactory;
    private readonly IHaveMainScheduler mainScheduler;
    private readonly ICurrentActiveWindow currentActiveWindow;

    public DisplayUserMigrationView(
        Func<IUserMigrationViewModel> viewModelFactory,
        Func<IUserMigrationViewModel, UserMigrationView> viewFactory,
        IHaveMainScheduler mainScheduler,
        ICurrentActiveWindow currentActiveWindow)
    {
        this.viewModelFactory = viewModelFactory;
        this.viewFactory = viewFactory;
        this.mainScheduler = mainScheduler;
        this.currentActiveWindow = currentActiveWindow;
    }

    /// <inheritdoc />
    public void Show()
    {
        mainScheduler.MainScheduler.Schedule(() =>
        {
            var viewModel = viewModelFactory();
            var view = viewFactory(viewModel);
            view.Owner = currentActiveWindow.GetCurrentWindow();
            // ShowDialog holds the scheduled action until the window closes. The dialog's outcome
            // is not read here.
            view.ShowDialog();
        });
    }
}

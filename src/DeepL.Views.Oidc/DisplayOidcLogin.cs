/*
 * Starts the OIDC login flow from the main scheduler, either on its own or after bringing up the
 * main window on a given page. Both methods discard the scheduled task, so they return at once.
 * Each call runs LoginAsync on a new view model from the factory.
 */
using System;
using System.Threading.Tasks;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Oidc.Display;

namespace DeepL.Views.Oidc;

internal sealed class DisplayOidcLogin : IDisplayOidcLogin, IContainerInstance
{
    private readonly IHaveMainScheduler haveMainScheduler;
    private readonly Func<IOidcViewModel> oidcViewModelFactory;
    private readonly IDisplayMainWindow displayMainWindow;

    public DisplayOidcLogin(
        IHaveMainScheduler haveMainScheduler,
        Func<IOidcViewModel> oidcViewModelFactory,
        IDisplayMainWindow displayMainWindow)
    {
        this.haveMainScheduler = haveMainScheduler;
        this.oidcViewModelFactory = oidcViewModelFactory;
        this.displayMainWindow = displayMainWindow;
    }

    /// <inheritdoc />
    public void Show()
    {
        // Fire-and-forget: the caller cannot await or observe the login's outcome or failure from
        // here.
        _ = haveMainScheduler.MainScheduler.ScheduleAsync(async () =>
        {
            var oidcViewModel = oidcViewModelFactory();
            await oidcViewModel.LoginAsync();
        });
    }

    /// <inheritdoc />
    public void ShowWithMainWindow(MainWindowPage mainWindowPage = MainWindowPage.CloudHome)
    {
        _ = haveMainScheduler.MainScheduler.ScheduleAsync(async () =>
        {
            // The window is shown before the login view model is built, so login starts only after
            // the page switch and the short delay below.
            displayMainWindow.DisplayWindow(mainWindowPage);

            // Apperently when we go to cloud, the keyboard focus to browser takes a bit longer. Adding a short delay after switching to cloud helps.
            await Task.Delay(TimeSpan.FromMilliseconds(100));

            var oidcViewModel = oidcViewModelFactory();
            await oidcViewModel.LoginAsync();
        });
    }
}

/*
 * Opens the hidden menu when it is available, running the display through the main scheduler
 * rather than directly on the calling thread.
 */
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Helper;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Extensions;

namespace DeepL.ViewModels.MainWindow;

internal sealed class MainWindowHiddenMenuViewModel : IMainWindowHiddenMenuViewModel
{
    public MainWindowHiddenMenuViewModel(IDisplayHiddenMenu displayHiddenMenu, IHiddenMenuAvailable hiddenMenuAvailable, IHaveMainScheduler haveMainScheduler)
    {
        this.displayHiddenMenu = displayHiddenMenu;
        this.hiddenMenuAvailable = hiddenMenuAvailable;
        this.haveMainScheduler = haveMainScheduler;
    }

    public void OpenHiddenMenu()
    {
        // When the menu is unavailable, the call does nothing.
        if (hiddenMenuAvailable.IsHiddenMenuAvailable)
        {
            haveMainScheduler.MainScheduler.Schedule(() =>
            {
                displayHiddenMenu.Show();
            });
        }
    }

    private readonly IHiddenMenuAvailable hiddenMenuAvailable;
    private readonly IDisplayHiddenMenu displayHiddenMenu;
    private readonly IHaveMainScheduler haveMainScheduler;
}

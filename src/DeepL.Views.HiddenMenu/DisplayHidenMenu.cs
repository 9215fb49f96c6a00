/*
 * Shows the hidden menu as a single modeless window, reusing it while it stays open. Show does all
 * its work in an action on the main scheduler. A later call activates the open window instead of
 * making a second one. The Closed handler clears the stored window so the next call builds a fresh
 * view model and window.
 */
using System.Windows;
using System.Windows.Threading;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.HiddenMenu;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.Views.Helper;


namespace DeepL.Views.HiddenMenu;

[RegisterSingle]
public class DisplayHiddenMenu : IDisplayHiddenMenu, IContainerInstance
{
    private readonly Func<IHiddenMenuViewModel, HiddenMenuWindow> hiddenMenuWindowFactory;
    private readonly Func<IHiddenMenuViewModel> hiddenMenuViewModelFactory;

    private readonly IHaveMainScheduler haveMainScheduler;
    private readonly ICurrentActiveWindow currentActiveWindow;

    /// <summary>
    /// Null when no hidden menu window is open; set at the end of the scheduled action and cleared
    /// on Closed.
    /// </summary>
    private HiddenMenuWindow? hiddenMenuWindow;


    public DisplayHiddenMenu(Func<IHiddenMenuViewModel, HiddenMenuWindow> hiddenMenuWindowFactory,
        Func<IHiddenMenuViewModel> hiddenMenuViewModelFactory,
        ICurrentActiveWindow currentActiveWindow,
        IHaveMainScheduler haveMainScheduler)
    {
        this.hiddenMenuWindowFactory = hiddenMenuWindowFactory;
        this.hiddenMenuViewModelFactory = hiddenMenuViewModelFactory;
        this.currentActiveWindow = currentActiveWindow;
        this.haveMainScheduler = haveMainScheduler;
    }


    public void Show()
    {
        haveMainScheduler.MainScheduler.Schedule(() =>
        {
            if (hiddenMenuWindow is not null) {
                hiddenMenuWindow.Activate();
                return;
            }

            var viewModel = hiddenMenuViewModelFactory.Invoke();

            var window = hiddenMenuWindowFactory.Invoke(viewModel);

            // Hooked before Show so that closing always resets the field and a later Show reopens
            // the menu.
            window.Closed += (_, _) =>
            {
                hiddenMenuWindow = null;
            };

            window.Owner = currentActiveWindow.GetCurrentActiveWindow();

            window.Show();

            hiddenMenuWindow = window;
        });
    }
}

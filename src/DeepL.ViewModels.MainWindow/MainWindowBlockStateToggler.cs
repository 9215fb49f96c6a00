/*
 * Applies a block state to the main window view model and forwards it to every registered app
 * bridge.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.MainWindow.Display;
using System.Collections.Generic;

namespace DeepL.ViewModels.MainWindow;

public class MainWindowBlockStateToggler : IMainWindowBlockStateToggler, IContainerInstance
{
    public MainWindowBlockStateToggler(IMainWindowStateViewModel mainWindowStateViewModel, IEnumerable<IAppBridge> appBridges)
    {
        this.mainWindowStateViewModel = mainWindowStateViewModel;
        this.appBridges = appBridges;
    }

    public void ToggleBlockState(bool isBlocked)
    {
        mainWindowStateViewModel.IsBlocked = isBlocked;
        foreach (var appBridge in appBridges)
        {
            // The asynchronous call is not awaited, so the loop moves on without waiting for a
            // bridge to finish, and the method returns before they do.
            appBridge.ToggleBlockStateAsync(isBlocked);
        }
    }

    private readonly IMainWindowStateViewModel mainWindowStateViewModel;
    private readonly IEnumerable<IAppBridge> appBridges;
}

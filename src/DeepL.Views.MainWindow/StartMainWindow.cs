using System.Windows;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.DI;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.OnboardingWizard.Display;
using DeepL.Views.Installer;

namespace DeepL.Views.MainWindow;

/// <summary>
/// Starts the main window for the app: the onboarding wizard first when it is due, then the window (minimized or
/// maximized as the command line asks) and the start dialogs. It holds the update checker and the tray icon, which
/// live as long as the main window.
/// </summary>
internal sealed class StartMainWindow(
    IWindowConfigurationHandling windowConfigurationHandling,
    MainWindow mainWindow,
    IMainWindowViewModel mainWindowViewModel,
    IAppUpdater appUpdater,
    TrayIcon.TrayIcon trayIcon,
    IDisplayOnboardingWizard displayOnboardingWizard,
    IOnboardingWizardUsageSpecification onboardingWizardUsageSpecification) : IStartMainWindow, IContainerInstance
{
    public object MainWindow => mainWindow;

    public void ShowOnboarding()
    {
        if (onboardingWizardUsageSpecification.IsAllowed())
        {
            displayOnboardingWizard.Show();
        }
    }

    public void Show(bool isMinimized, bool isMaximized)
    {
        mainWindowViewModel.IsBootingUp = true;
        if (isMaximized)
        {
            mainWindow.WindowState = WindowState.Maximized;
        }

        if (isMinimized)
        {
            mainWindow.WindowState = WindowState.Minimized;
        }

        mainWindow.Show();
        mainWindowViewModel.IsBootingUp = false;
        mainWindowViewModel.ShowStartDialogsIfNeeded();
    }
}

using System.Windows;
using System.Windows.Interop;
using DeepL.Utilities.DI;
using DeepL.Views.Helper;

namespace DeepL.Views.MainWindow;

/// <summary>The app's windows that dialogs take as their owner.</summary>
internal sealed class CurrentActiveWindow : ICurrentActiveWindow, IContainerInstance
{
    /// <summary>The app's window that has the focus, if any.</summary>
    public Window? GetCurrentActiveWindow() =>
        Application.Current?.Windows.OfType<Window>().FirstOrDefault(window => window.IsActive);

    /// <summary>The main window while it is shown on the screen.</summary>
    public Window? GetCurrentActiveMainWindow() =>
        Application.Current?.MainWindow is { IsVisible: true } mainWindow ? mainWindow : null;

    /// <summary>The focused window, else the shown main window.</summary>
    public Window? GetCurrentWindow() => GetCurrentActiveWindow() ?? GetCurrentActiveMainWindow();

    /// <summary>The main window once it has been shown (a window can only own others after that).</summary>
    public Window? GetCurrentMainWindow() =>
        Application.Current?.MainWindow is { } mainWindow && new WindowInteropHelper(mainWindow).Handle != IntPtr.Zero
            ? mainWindow
            : null;
}

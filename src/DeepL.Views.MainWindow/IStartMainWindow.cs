namespace DeepL.Views.MainWindow;

/// <summary>Starts the main window: the app takes it as its main window, shows onboarding first, then the window.</summary>
public interface IStartMainWindow
{
    object MainWindow { get; }

    void ShowOnboarding();

    void Show(bool isMinimized, bool isMaximized);
}

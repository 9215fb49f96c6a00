namespace DeepL.ViewModels.MainWindow;

// Holds what lives as long as the main window's view model (IPC message handling, the window's observers).
public interface IMainWindowViewModelContext : IDisposable;

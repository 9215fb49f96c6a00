namespace DeepL.Models.OptionsHandling;

// The main window's last position; null while none was stored.
public interface IWindowConfigurationHandling
{
    double? WindowLeft { get; }
    double? WindowTop { get; }
    double? WindowWidth { get; }
    double? WindowHeight { get; }
    MainWindowState LastWindowState { get; }

    void SetPosition(MainWindowState windowState, double left, double top, double width, double height);
}

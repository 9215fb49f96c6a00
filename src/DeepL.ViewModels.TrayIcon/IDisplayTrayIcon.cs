/*
 * Shows or hides the tray icon through two parameterless calls.
 */
namespace DeepL.ViewModels.TrayIcon;

public interface IDisplayTrayIcon
{
    void Show();
    void Hide();
}

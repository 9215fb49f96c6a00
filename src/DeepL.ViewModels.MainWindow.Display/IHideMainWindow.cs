/*
 * Lets callers hide the main window with one Hide call.
 */
namespace DeepL.ViewModels.MainWindow.Display;

public interface IHideMainWindow
{
    void Hide();
}

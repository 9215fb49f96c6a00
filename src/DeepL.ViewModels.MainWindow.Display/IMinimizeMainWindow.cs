/*
 * Lets callers minimize the main window with one Minimize call.
 */
namespace DeepL.ViewModels.MainWindow.Display;

public interface IMinimizeMainWindow
{
    void Minimize();
}

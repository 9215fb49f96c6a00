/*
 * Shows the main window on the given page, Translator by default.
 */
namespace DeepL.ViewModels.MainWindow.Display;

public interface IDisplayMainWindow
{
    void DisplayWindow(MainWindowPage page = MainWindowPage.Translator);
}

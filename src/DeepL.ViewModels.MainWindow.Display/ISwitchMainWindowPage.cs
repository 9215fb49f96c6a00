/*
 * Lets callers switch the main window to the given page.
 */
namespace DeepL.ViewModels.MainWindow.Display;

public interface ISwitchMainWindowPage
{
    void SwitchPage(MainWindowPage page);
}

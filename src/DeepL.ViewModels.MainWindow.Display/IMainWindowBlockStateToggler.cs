/*
 * Switches the main window between blocked and unblocked with one flag.
 */
namespace DeepL.ViewModels.MainWindow.Display;

public interface IMainWindowBlockStateToggler
{
    void ToggleBlockState(bool isBlocked);
}

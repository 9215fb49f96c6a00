/*
 * Exposes one action that opens the hidden menu from the main window.
 */
namespace DeepL.ViewModels.MainWindow;

public interface IMainWindowHiddenMenuViewModel
{
	void OpenHiddenMenu();
}

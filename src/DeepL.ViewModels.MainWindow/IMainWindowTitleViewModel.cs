/*
 * Supplies the text used as the main window title.
 */
namespace DeepL.ViewModels.MainWindow;

public interface IMainWindowTitleViewModel
{
	string Title { get; }
}

/*
 * Window states the view model can hold; Normal is the enum's default value.
 */
namespace DeepL.ViewModels.MainWindow;

public enum WindowStateViewModel
{
	Normal,
	Minimized,
	Maximized
}

/*
 * Overlays over main window content; None shows none, the about command sets About.
 */
namespace DeepL.ViewModels.MainWindow;

public enum MainWindowOverlay
{
	None,
	About
}

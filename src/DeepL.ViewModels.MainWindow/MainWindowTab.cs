/*
 * Main window tabs with explicit numeric values; None, at 0, is the enum's default.
 */
namespace DeepL.ViewModels.MainWindow;

public enum MainWindowTab
{
	None = 0,
	Translator = 1,
	DocTrans = 2,
	History = 3,
	Write = 4,
	ImageTranslator = 5,
}

/*
 * Single check for whether the document translation shortcut may be used.
 */
namespace DeepL.ViewModels.MainWindow;

public interface IDocTransShortcutUsageSpecification
{
	bool IsAllowed();
}

/*
 * Single check for whether the translator shortcut may currently be used.
 */
namespace DeepL.ViewModels.MainWindow;

public interface ITranslatorShortcutUsageSpecification
{
	bool IsAllowed();
}

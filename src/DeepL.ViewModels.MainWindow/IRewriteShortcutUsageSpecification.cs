/*
 * Single check for whether the rewrite shortcut may currently be used.
 */
namespace DeepL.ViewModels.MainWindow;

internal interface IRewriteShortcutUsageSpecification
{
	bool IsAllowed();
}

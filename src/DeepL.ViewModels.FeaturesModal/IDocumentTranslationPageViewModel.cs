/*
 * Declares the document-translation page contract: a promotion flag and text, a try-pro command
 * and formatted document-format text.
 */
using System.Windows.Input;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.FeaturesModal;

public interface IDocumentTranslationPageViewModel : IFeaturesModalPageViewModel
{
	bool ShowPromotion { get; }
	string PromotionText { get; }
	ICommand TryProCommand { get; }
	UiString DocumentFormatsText { get; }
}

/*
 * Declares the glossary page contract: support and try-pro commands, glossary-count and promotion
 * texts, a promotion flag and language-pair text.
 */
using System.Windows.Input;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.FeaturesModal;

public interface IGlossaryPageViewModel : IFeaturesModalPageViewModel
{
	ICommand OpenSupportCommand { get; }
	ICommand TryProCommand { get; }

	string MaxGlossaryCountText { get; }
	string PromotionText { get; }
	bool ShowPromotion { get; }
	UiString LanguagePairsText { get; }
}

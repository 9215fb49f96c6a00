/*
 * Declares the features-modal page contract that adds two formatted description lines.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.FeaturesModal;

public interface IDictionaryAndAlternativesPageViewModel : IFeaturesModalPageViewModel
{
	UiString DescriptionLine1 { get; }
	UiString DescriptionLine2 { get; }
}

/*
 * Declares the insert page contract, which adds only a formatted click-icon text.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.FeaturesModal;

public interface IInsertPageViewModel : IFeaturesModalPageViewModel
{
	UiString ClickIconText { get; }
}

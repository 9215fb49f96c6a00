/*
 * Declares the formality page contract: try-pro and support commands, a promotion flag and a
 * formatted description.
 */
using System.Windows.Input;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.FeaturesModal;

public interface IFormalityPageViewModel : IFeaturesModalPageViewModel
{
	ICommand TryProCommand { get; }
	ICommand OpenSupportCommand { get; }

	bool ShowPromotion { get; }
	UiString Description { get; }
}

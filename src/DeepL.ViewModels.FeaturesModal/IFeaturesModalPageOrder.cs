/*
 * Maps a features-modal page identifier to the index where that page is placed.
 */
using DeepL.Models.Oidc.Api;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.FeaturesModal;

public interface IFeaturesModalPageOrder
{
	int DetermineIndexOfFeaturesModalPage(FeaturesModalPageIdentifier identifier);
}

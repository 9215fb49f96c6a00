/*
 * Shows the features modal, opened from a source, optionally at a page.
 */
namespace DeepL.ViewModels.FeaturesModal.Display;

public interface IDisplayFeaturesModalView
{
    void Show(FeaturesModalOpenedFrom openedFrom, FeaturesModalPageIdentifier pageIdentifier = FeaturesModalPageIdentifier.None);
}

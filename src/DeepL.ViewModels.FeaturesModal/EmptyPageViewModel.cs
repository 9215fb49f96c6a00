/*
 * Provides an invisible, untitled placeholder page used when no real page is selected or
 * available.
 */
using DeepL.ViewModels.FeaturesModal.Display;

namespace DeepL.ViewModels.FeaturesModal;

internal class EmptyPageViewModel : AbstractFeaturesModalPageViewModel, IEmptyPageViewModel
{
    public override string Title => string.Empty;

    public override FeaturesModalPageIdentifier Identifier => FeaturesModalPageIdentifier.Empty;

    public override bool IsVisible => false;
}

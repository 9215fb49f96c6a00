namespace DeepL.ViewModels.FeaturesModal;

// The page shown while no other page is selected (no title, never listed).
public interface IEmptyPageViewModel : IFeaturesModalPageViewModel
{
}

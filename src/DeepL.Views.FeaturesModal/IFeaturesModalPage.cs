/*
 * Contract for a features modal page that exposes an icon, its content and its view model; the
 * generic form hides ViewModel with a covariant, typed version.
 */
using System.Windows;
using DeepL.ViewModels.FeaturesModal;

namespace DeepL.Views.FeaturesModal;

public interface IFeaturesModalPage
{
    FrameworkElement Icon { get; }
    FrameworkElement Content { get; }
    IFeaturesModalPageViewModel ViewModel { get; }
}

public interface IFeaturesModalPage<out TViewModel> : IFeaturesModalPage where TViewModel : IFeaturesModalPageViewModel
{
    new TViewModel ViewModel { get; }
}

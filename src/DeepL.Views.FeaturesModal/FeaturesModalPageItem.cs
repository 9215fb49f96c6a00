/*
 * Wraps a features-modal page for binding and passes its icon, its lazily built content and its
 * view model straight through.
 */
using System.Windows;
using DeepL.ViewModels.FeaturesModal;

namespace DeepL.Views.FeaturesModal;

internal sealed class FeaturesModalPageItem(IFeaturesModalPage page)
{
    public FrameworkElement Icon => page.Icon;

    public FrameworkElement Content => page.Content;

    public IFeaturesModalPageViewModel ViewModel => page.ViewModel;
}

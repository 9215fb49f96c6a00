/*
 * Modal page for shortcuts. It forwards its view model and page factory to the base class and
 * supplies a Keyboard icon for each page instance.
 */
using System;
using System.Windows;
using DeepL.ViewModels.FeaturesModal;
namespace DeepL.Views.FeaturesModal;

public class ShortcutFeaturesModalPage : AbstractFeaturesModalPage<IShortcutPageViewModel, ShortcutPage>
{
    public ShortcutFeaturesModalPage(IShortcutPageViewModel viewModel, Func<IShortcutPageViewModel, ShortcutPage> pageFactory) : base(viewModel, pageFactory)
    {
    }

    public override FrameworkElement Icon { get; } = new Icons.Keyboard();
}

/*
 * Modal page for the write feature. It forwards its view model and page factory to the base class
 * and supplies a ProductWrite icon, created separately for each page instance.
 */
using System;
using DeepL.ViewModels.FeaturesModal;
using System.Windows;
using IWritePageViewModel = DeepL.ViewModels.FeaturesModal.IWritePageViewModel;
namespace DeepL.Views.FeaturesModal;

public class WriteFeaturesModalPage : AbstractFeaturesModalPage<IWritePageViewModel, WritePage>
{     
    public WriteFeaturesModalPage(IWritePageViewModel viewModel, Func<IWritePageViewModel, WritePage> pageFactory) : base(viewModel, pageFactory)
    {
    }
    public override FrameworkElement Icon { get; } = new Icons.ProductWrite();
}

/*
 * Modal page for the insert feature. It forwards its view model and page factory to the base class
 * and supplies a Replace icon, built once per page instance.
 */
using System;
using System.Windows;
using DeepL.ViewModels.FeaturesModal;
namespace DeepL.Views.FeaturesModal
{
    public class InsertFeaturesModalPage : AbstractFeaturesModalPage<IInsertPageViewModel, InsertPage>
    {
        public InsertFeaturesModalPage(IInsertPageViewModel viewModel, Func<IInsertPageViewModel, InsertPage> pageFactory) : base(viewModel, pageFactory)
        {
        }
        
        public override FrameworkElement Icon { get; } = new Icons.Replace();
        
    }
}

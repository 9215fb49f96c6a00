/*
 * Modal page for the glossary feature. It passes its view model and page factory to the base class
 * unchanged and adds only a Glossary icon, which each page instance creates for itself.
 */
using System;
using System.Windows;
using DeepL.ViewModels.FeaturesModal;
using IGlossaryPageViewModel = DeepL.ViewModels.FeaturesModal.IGlossaryPageViewModel;
namespace DeepL.Views.FeaturesModal;

public class GlossaryFeaturesModalPage : AbstractFeaturesModalPage<IGlossaryPageViewModel, GlossaryPage>
{
    public GlossaryFeaturesModalPage(IGlossaryPageViewModel viewModel, Func<IGlossaryPageViewModel, GlossaryPage> pageFactory) : base(viewModel, pageFactory)
    {
    }

    public override FrameworkElement Icon { get; } = new Icons.Glossary();
}

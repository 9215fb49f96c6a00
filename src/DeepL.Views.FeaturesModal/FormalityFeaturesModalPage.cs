/*
 * A features-modal page for the formality view model. The base class builds a FormalityPage
 * through the factory on demand, and this class adds a Formality icon.
 */
using System;
using System.Windows;
using DeepL.ViewModels.FeaturesModal;
using DeepL.Views.Icons;

namespace DeepL.Views.FeaturesModal;

public class FormalityFeaturesModalPage(
    IFormalityPageViewModel viewModel,
    Func<IFormalityPageViewModel, FormalityPage> pageFactory
    ) : AbstractFeaturesModalPage<IFormalityPageViewModel, FormalityPage>(viewModel, pageFactory)
{
    public override FrameworkElement Icon { get; } = new Formality();
}

/*
 * A features-modal page for the empty view model with an InformationCircle icon; FeaturesModalView
 * shows its content when no visible page matches the selection.
 */
using System;
using System.Windows;
using DeepL.ViewModels.FeaturesModal;
using DeepL.Views.Icons;

namespace DeepL.Views.FeaturesModal;

public class EmptyFeaturesModalPage(IEmptyPageViewModel viewModel, Func<IEmptyPageViewModel, EmptyPage> pageFactory) : AbstractFeaturesModalPage<IEmptyPageViewModel, EmptyPage>(viewModel, pageFactory)
{
    public override FrameworkElement Icon { get; } = new InformationCircle();
}

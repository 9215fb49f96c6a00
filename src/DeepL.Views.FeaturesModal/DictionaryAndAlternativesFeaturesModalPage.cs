/*
 * A features-modal page for the dictionary-and-alternatives view model. The base class builds its
 * DictionaryAndAlternativesPage through the factory on demand, and this class adds a BookOpen
 * icon.
 */
using System;
using System.Windows;
using DeepL.ViewModels.FeaturesModal;
using DeepL.Views.Icons;

namespace DeepL.Views.FeaturesModal;

public class DictionaryAndAlternativesFeaturesModalPage(
    IDictionaryAndAlternativesPageViewModel viewModel,
    Func<IDictionaryAndAlternativesPageViewModel, DictionaryAndAlternativesPage> pageFactory
    ) : AbstractFeaturesModalPage<IDictionaryAndAlternativesPageViewModel, DictionaryAndAlternativesPage>(
        viewModel, pageFactory)
{
    public override FrameworkElement Icon { get; } = new BookOpen();
}

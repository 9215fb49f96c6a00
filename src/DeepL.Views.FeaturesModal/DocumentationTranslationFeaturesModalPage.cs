/*
 * A features-modal page for the document translation view model. The base class builds a
 * DocumentTranslationPage through the factory on demand, and this class adds a DocumentText icon.
 */
using System;
using System.Windows;
using DeepL.ViewModels.FeaturesModal;
using DeepL.Views.Icons;

namespace DeepL.Views.FeaturesModal;

public class DocumentationTranslationFeaturesModalPage(
    IDocumentTranslationPageViewModel viewModel,
    Func<IDocumentTranslationPageViewModel, DocumentTranslationPage> pageFactory
    ) : AbstractFeaturesModalPage<IDocumentTranslationPageViewModel, DocumentTranslationPage>(viewModel, pageFactory)
{
    public override FrameworkElement Icon { get; } = new DocumentText();
}

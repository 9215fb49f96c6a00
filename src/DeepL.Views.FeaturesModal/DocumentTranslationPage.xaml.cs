/*
 * Code-behind for a user control that loads its markup and uses the document translation view
 * model as its DataContext for bindings.
 */
using System.Windows.Controls;
using DeepL.ViewModels.FeaturesModal;

namespace DeepL.Views.FeaturesModal
{
    public partial class DocumentTranslationPage : UserControl
    {
        public DocumentTranslationPage(IDocumentTranslationPageViewModel documentTranslationPageViewModel)
        {
            InitializeComponent();
            DataContext = documentTranslationPageViewModel;
        }
    }
}

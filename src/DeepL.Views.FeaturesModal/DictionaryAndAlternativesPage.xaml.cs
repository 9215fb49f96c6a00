/*
 * Code-behind for a user control that loads its markup, then binds to the given
 * dictionary-and-alternatives view model through DataContext.
 */
using System.Windows.Controls;
using DeepL.ViewModels.FeaturesModal;

namespace DeepL.Views.FeaturesModal
{
    public partial class DictionaryAndAlternativesPage : UserControl
    {
        public DictionaryAndAlternativesPage(IDictionaryAndAlternativesPageViewModel dictionaryAndAlternativesPageViewModel)
        {
            InitializeComponent();
            DataContext = dictionaryAndAlternativesPageViewModel;
        }
    }
}

/*
 * Code-behind for a user control that loads its markup and binds to the formality page view model.
 */
using System.Windows.Controls;
using DeepL.ViewModels.FeaturesModal;

namespace DeepL.Views.FeaturesModal
{
    public partial class FormalityPage : UserControl
    {
        public FormalityPage(IFormalityPageViewModel formalityPageViewModel)
        {
            InitializeComponent();
            DataContext = formalityPageViewModel;
        }
    }
}

/*
 * Code-behind for a user control that loads its markup and binds to the empty page view model.
 */
using System.Windows.Controls;
using DeepL.ViewModels.FeaturesModal;

namespace DeepL.Views.FeaturesModal
{
    public partial class EmptyPage : UserControl
    {
        public EmptyPage(IEmptyPageViewModel emptyPageViewModel)
        {
            InitializeComponent();
            DataContext = emptyPageViewModel;
        }
    }
}

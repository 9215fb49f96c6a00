/*
 * Insert page view that loads its XAML and binds it to the given view model through DataContext.
 */
using System.Windows.Controls;
using DeepL.ViewModels.FeaturesModal;
using DeepL.Views.Helper;
namespace DeepL.Views.FeaturesModal;

public partial class InsertPage : UserControl
{
    public InsertPage(IInsertPageViewModel insertPageViewModel)
    {
        this.InitializeComponent();
        this.DataContext = insertPageViewModel;
    }
}

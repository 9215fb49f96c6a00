/*
 * Glossary page view that loads its XAML and then sets the given view model as DataContext, so the
 * markup's bindings resolve against it.
 */
using System.Windows.Controls;
using DeepL.ViewModels.FeaturesModal;
using DeepL.Views.Helper;
namespace DeepL.Views.FeaturesModal;

public partial class GlossaryPage : UserControl
{
    public GlossaryPage(IGlossaryPageViewModel glossaryPageViewModel)
    {
        this.InitializeComponent();
        this.DataContext = glossaryPageViewModel;
    }
}

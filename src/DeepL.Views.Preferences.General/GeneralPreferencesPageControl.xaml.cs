/*
 * Builds the general page control from its XAML, then uses the given view model as DataContext so
 * its bindings resolve.
 */
using DeepL.ViewModels.Preferences.General;
using System.Windows.Controls;

namespace DeepL.Views.Preferences.General;

public partial class GeneralPreferencesPageControl : UserControl
{
    public GeneralPreferencesPageControl(IGeneralPreferencesPageViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
    }
}

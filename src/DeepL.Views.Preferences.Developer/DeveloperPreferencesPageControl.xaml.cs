/*
 * Builds the developer page's control from its XAML and sets the given view model as its
 * DataContext.
 */
using System.Windows.Controls;
using DeepL.ViewModels.Preferences.Developer;

namespace DeepL.Views.Preferences.Developer;

public partial class DeveloperPreferencesPageControl : UserControl
{
    public DeveloperPreferencesPageControl(IDeveloperPreferencesPageViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
    }
}

/*
 * Builds the empty page control from XAML and binds it to the given empty-page view model.
 */
using DeepL.ViewModels.Preferences;
using System.Windows.Controls;

namespace DeepL.Views.Preferences;

public partial class EmptyPreferencesPageControl : UserControl
{
    public EmptyPreferencesPageControl(IEmptyPreferencesPageViewModel emptyPageViewModel)
    {
        InitializeComponent();
        DataContext = emptyPageViewModel;
    }
}

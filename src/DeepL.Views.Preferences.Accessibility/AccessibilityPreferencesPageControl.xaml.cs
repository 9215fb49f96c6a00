/*
 * Builds the accessibility page's control from its XAML and sets the given view model as its
 * DataContext.
 */
using System.Windows.Controls;
using DeepL.ViewModels.Preferences.Accessibility;

namespace DeepL.Views.Preferences.Accessibility;

public partial class AccessibilityPreferencesPageControl : UserControl
{
    public AccessibilityPreferencesPageControl(IAccessibilityPreferencesPageViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
    }
}

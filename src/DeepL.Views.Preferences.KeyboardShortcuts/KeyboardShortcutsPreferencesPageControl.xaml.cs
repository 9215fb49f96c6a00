/*
 * Builds the shortcuts page control from XAML, then makes the given view model the DataContext for
 * its bindings.
 */
using DeepL.ViewModels.Preferences.KeyboardShortcuts;
using System.Windows.Controls;

namespace DeepL.Views.Preferences.KeyboardShortcuts;

public partial class KeyboardShortcutsPreferencesPageControl : UserControl
{
    public KeyboardShortcutsPreferencesPageControl(IKeyboardShortcutsPreferencesPageViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
    }
}

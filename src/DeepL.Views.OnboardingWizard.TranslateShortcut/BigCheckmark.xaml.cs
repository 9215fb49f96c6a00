/*
 * Code-behind for a user control that only loads its XAML layout and adds no behaviour.
 */
using System.Windows.Controls;

namespace DeepL.Views.OnboardingWizard.TranslateShortcut;

/// <summary>
/// Interaktionslogik für BigCheckmark.xaml
/// </summary>
public partial class BigCheckmark : UserControl
{
    public BigCheckmark()
    {
        InitializeComponent();
    }
}

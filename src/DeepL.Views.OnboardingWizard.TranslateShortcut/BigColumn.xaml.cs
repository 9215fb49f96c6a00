using System.Windows.Controls;

namespace DeepL.Views.OnboardingWizard.TranslateShortcut;

/// <summary>
/// Interaktionslogik für BigColumn.xaml
/// </summary>
public partial class BigColumn : UserControl
{
    public BigColumn()
    {
        // Loads the XAML markup; named elements exist only after this call.
        InitializeComponent();
    }
}

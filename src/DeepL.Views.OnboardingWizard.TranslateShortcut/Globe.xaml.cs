using System.Windows.Controls;

namespace DeepL.Views.OnboardingWizard.TranslateShortcut;

/// <summary>
/// Interaktionslogik für Globe.xaml
/// </summary>
public partial class Globe : UserControl
{
    public Globe()
    {
        // Builds the visual tree from XAML; named parts are unset before this.
        InitializeComponent();
    }
}

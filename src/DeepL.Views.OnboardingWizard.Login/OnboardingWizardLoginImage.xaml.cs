using System.Windows.Controls;

namespace DeepL.Views.OnboardingWizard.Login;

/// <summary>
/// Interaction logic for OnboardingWizardLoginImage.xaml
/// </summary>
public partial class OnboardingWizardLoginImage : UserControl
{
	public OnboardingWizardLoginImage()
	{
		// Loads the elements declared in the XAML, so the control isn't left empty.
		InitializeComponent();
	}
}

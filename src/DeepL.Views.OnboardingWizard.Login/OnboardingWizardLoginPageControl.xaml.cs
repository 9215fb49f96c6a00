/*
 * Hosts the login page layout defined in XAML and binds it to the given login view model.
 */
using System.Windows.Controls;
using DeepL.ViewModels.OnboardingWizard.Login;

namespace DeepL.Views.OnboardingWizard.Login;

/// <summary>
/// Interaction logic for OnboardingWizardLoginPageControl.xaml
/// </summary>
public partial class OnboardingWizardLoginPageControl : UserControl
{
	public OnboardingWizardLoginPageControl(IOnboardingLoginPageViewModel viewModel)
	{
		InitializeComponent();
		// XAML bindings without an explicit source resolve against this view model.
		DataContext = viewModel;
	}
}

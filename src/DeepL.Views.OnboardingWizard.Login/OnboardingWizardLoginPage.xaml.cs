/*
 * Ties the login view model to its page control type through the shared onboarding wizard page
 * base; the page adds no behaviour of its own.
 */
using DeepL.ViewModels.OnboardingWizard.Login;
using DeepL.Views.OnboardingWizard.Display;
using System;

namespace DeepL.Views.OnboardingWizard.Login;

public class
	OnboardingWizardLoginPage : AbstractOnboardingWizardPage<IOnboardingLoginPageViewModel,
		OnboardingWizardLoginPageControl>
{
	/// <summary>
	/// Both arguments go unchanged to the base constructor.
	/// </summary>
	public OnboardingWizardLoginPage(IOnboardingLoginPageViewModel viewModel,
		Func<IOnboardingLoginPageViewModel, OnboardingWizardLoginPageControl> pageFactory) : base(viewModel,
		pageFactory)
	{
	}
}

/*
 * Declares a wizard page that hands its view model, and a factory that builds the page control
 * from that view model, to the shared onboarding wizard page base.
 */
using System;
using DeepL.ViewModels.B2B.BlockUsage;
using DeepL.Views.OnboardingWizard.Display;

namespace DeepL.Views.B2B.BlockUsage;

public class BlockUsagePage(
    IBlockUsageWizardPageViewModel viewModel,
    Func<IBlockUsageWizardPageViewModel, BlockUsageOnboardingWizardPageControl> pageFactory)
    : AbstractOnboardingWizardPage<IBlockUsageWizardPageViewModel, BlockUsageOnboardingWizardPageControl>(viewModel, pageFactory);

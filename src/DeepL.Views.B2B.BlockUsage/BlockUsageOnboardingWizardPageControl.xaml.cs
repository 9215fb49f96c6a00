/*
 * Code-behind for a wizard page control that loads its XAML and binds to an injected block-usage
 * wizard page view model.
 */
using System.Windows.Controls;
using DeepL.ViewModels.B2B.BlockUsage;

namespace DeepL.Views.B2B.BlockUsage;

public partial class BlockUsageOnboardingWizardPageControl : UserControl
{
    public BlockUsageOnboardingWizardPageControl(IBlockUsageWizardPageViewModel viewModel)
    {
        this.InitializeComponent();
        DataContext = viewModel;
    }
}

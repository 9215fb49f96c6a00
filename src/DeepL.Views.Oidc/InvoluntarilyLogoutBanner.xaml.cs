/*
 * Alert banner bound to IInvoluntarilyLogoutBannerViewModel, which is set as DataContext before
 * the XAML is loaded.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.Oidc;
using DeepL.Views.Ui.Controls;

namespace DeepL.Views.Oidc;

/// <summary>
/// Interaction logic for InvoluntarilyLogoutBanner.xaml
/// </summary>
public partial class InvoluntarilyLogoutBanner : AlertControl
{
    public InvoluntarilyLogoutBanner(IInvoluntarilyLogoutBannerViewModel viewModel)
    {
        DataContext = viewModel;

        InitializeComponent();
    }
}

/*
 * The advanced page's control binds to its view model and keeps the proxy password in step by
 * hand, copying it in at construction and back out on each change.
 */
using System.Windows;
using System.Windows.Controls;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Preferences.Advanced;

namespace DeepL.Views.Preferences.Advanced;

public partial class AdvancedPreferencesPageControl : UserControl
{
    private readonly IAdvancedPreferencesPageViewModel viewModel;

    public AdvancedPreferencesPageControl(IAdvancedPreferencesPageViewModel viewModel, IHaveMainScheduler haveMainScheduler)
    {
        InitializeComponent();
        DataContext = viewModel;
        this.viewModel = viewModel;

        // A PasswordBox's password cannot be bound: it is handed over here.
        ProxyPasswordBox.Password = viewModel.ProxyPreferencesViewModel.Password.ToUnsecureString();
    }

    private void ProxyPasswordBox_OnPasswordChanged(object sender, RoutedEventArgs e)
    {
        // Hands over the SecurePassword rather than the plain string, on each change of the box's
        // password.
        viewModel.ProxyPreferencesViewModel.Password = ProxyPasswordBox.SecurePassword;
    }
}

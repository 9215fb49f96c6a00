/*
 * Code-behind for the user migration dialog. It binds to the view model and closes itself on the
 * main scheduler when the view model first signals a close; later signals are ignored.
 */
using System;
using System.Reactive.Linq;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Oidc;
using DeepL.Views.Helper;

namespace DeepL.Views.Oidc;

/// <summary>
/// Interaction logic for UserMigrationView.xaml
/// </summary>
public partial class UserMigrationView
{
    public UserMigrationView(IUserMigrationViewModel viewModel, IHaveMainScheduler hasMainScheduler)
    {
        InitializeComponent();
        DataContext = viewModel;

        viewModel.ObserveCloseSignals.Take(1).ObserveOn(hasMainScheduler.MainScheduler).Subscribe(_ => this.TryClose());
    }
}

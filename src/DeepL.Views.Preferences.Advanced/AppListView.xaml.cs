using System;
using System.Reactive.Linq;
using System.Windows;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Preferences.Advanced;

namespace DeepL.Views.Preferences.Advanced;

/// <summary>Lists the running apps to choose one to block; closes when the view model signals it.</summary>
public partial class AppListView : Window
{
    public AppListView(IAppListViewModel viewModel, IHaveMainScheduler haveMainScheduler)
    {
        InitializeComponent();
        DataContext = viewModel;

        viewModel.ObserveCloseSignals.Take(1).ObserveOn(haveMainScheduler.MainScheduler).Subscribe(_ => Close());
    }
}

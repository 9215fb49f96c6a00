/*
 * Opens the app-picking dialog and returns the user's pick: a fresh view model is built from the
 * apps to ignore, and a view is built around it. The view is owned by the active window and shown
 * modally, and the view model's SelectedProcess is read once the dialog has closed.
 */
using System;
using System.Collections.Generic;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Preferences.Advanced;
using DeepL.ViewModels.Preferences.Display;
using DeepL.Views.Helper;

namespace DeepL.Views.Preferences.Advanced;

/// <summary>Shows the app list modally over the active window; the app chosen, or null.</summary>
internal sealed class DisplayAppListView : IDisplayAppListView, IScopeInstance
{
    private readonly Func<IEnumerable<ProcessInfo>, IAppListViewModel> viewModelFactory;
    private readonly Func<IAppListViewModel, AppListView> viewFactory;
    private readonly ICurrentActiveWindow currentActiveWindow;

    public DisplayAppListView(Func<IEnumerable<ProcessInfo>, IAppListViewModel> viewModelFactory,
        Func<IAppListViewModel, AppListView> viewFactory,
        ICurrentActiveWindow currentActiveWindow)
    {
        this.viewModelFactory = viewModelFactory;
        this.viewFactory = viewFactory;
        this.currentActiveWindow = currentActiveWindow;
    }

    public ProcessInfo? Show(IEnumerable<ProcessInfo> appsToIgnore)
    {
        var viewModel = viewModelFactory(appsToIgnore);
        var view = viewFactory(viewModel);
        view.Owner = currentActiveWindow.GetCurrentActiveWindow();
        // ShowDialog blocks until the window closes, so the value read next is the one left when
        // it closed.
        view.ShowDialog();
        return viewModel.SelectedProcess;
    }
}

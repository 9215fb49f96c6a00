/*
 * Owns one preferences window and its view model for a single open. The constructor builds the
 * view model for the requested page and the view from that view model. It sets the view's owner to
 * the active main window and arranges for the scope root to be disposed when the window closes.
 * After the close both fields are null, so NavigateTo and ShowDialog do nothing.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.Preferences;
using DeepL.ViewModels.Preferences.Display;
using DeepL.Views.Helper;
using System;
using System.Reactive;
using System.Reactive.Linq;

namespace DeepL.Views.Preferences;

/// <inheritdoc />
/// <remarks>
/// An instance of this class is supposed to be (transiently) created by <see cref="DisplayPreferencesView"/> for
/// each (re-)open to the preferences.
/// </remarks>
internal sealed class PreferencesViewDisplay : ITransientScopeRoot
{
    private IPreferencesViewModel viewModel;
    private PreferencesView view;

    public PreferencesViewDisplay(ShowPreferencePage? showPreferencePage,
        Func<ShowPreferencePage?, IPreferencesViewModel> viewModelFactory,
        Func<IPreferencesViewModel, PreferencesView> viewFactory,
        ICurrentActiveWindow currentMainWindow,
        IDisposable scopeRootDisposable)
    {
        viewModel = viewModelFactory(showPreferencePage);
        view = viewFactory(viewModel);

        // Take(1) makes this cleanup run once, on the first Closed event.
        Observable.FromEventPattern<EventArgs>(view, nameof(PreferencesView.Closed)).Take(1)
            .Subscribe(_ =>
            {
                scopeRootDisposable.Dispose();

                // Clearing the fields means this display no longer references the closed view or
                // its view model.
                view = null;
                viewModel = null;
            });

        // The owner is set in the constructor, before any ShowDialog call.
        view.Owner = currentMainWindow.GetCurrentActiveMainWindow();
    }

    public void NavigateTo(ShowPreferencePage? page)
    {
        // The null check covers calls made after the window has closed.
        viewModel?.NavigateTo(page);
    }

    public void ShowDialog()
    {
        view?.ShowDialog();
    }
}

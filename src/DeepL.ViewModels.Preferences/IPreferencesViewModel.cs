using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Reactive;
using System.Windows.Input;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.ViewModels.Preferences.Display;

namespace DeepL.ViewModels.Preferences;

/// <summary>
/// Contract for the preferences window: the page list, the current selection and the window's
/// lifetime calls.
/// </summary>
public interface IPreferencesViewModel : INotifyPropertyChanged
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }
    /// <summary>
    /// Emits each time CloseWindowCommand runs.
    /// </summary>
    IObservable<Unit>        ObserveCloseSignals { get; }
    ObservableCollection<IPreferencesPageViewModel> Pages { get; }
    /// <summary>
    /// Never null: holds the empty page until pages are set.
    /// </summary>
    IPreferencesPageViewModel SelectedPage { get; }

    /// <summary>
    /// Overlays the content below 
    /// </summary>
    bool ShowInactivityOverlay { get; set; }
    ICommand CloseWindowCommand { get; }
    ICommand SelectPageCommand { get; }

    /// <summary>
    /// Replaces the whole page list and chooses the selected page again.
    /// </summary>
    public void SetPossiblePages( IEnumerable<IPreferencesPageViewModel> possiblePreferencesPageViewModels );
    public void ResetAll();
    public void OnPreferencesShow();

    /// <summary>
    ///     Is called when the preferences get closed
    /// </summary>
    public void OnPreferencesClose();
    /// <summary>
    ///     When the UI is present to the user this is called to trigger e.g. when the UI is only presented when hitting the tray button, eg. when Deepl was not started before
    /// </summary>
    public void SendViewOpenedStatistic();

    /// <summary>
    ///     Navigates to the given page
    /// </summary>
    /// <param name="showPreferencePage"></param>
    public void NavigateTo( ShowPreferencePage? showPreferencePage );
}

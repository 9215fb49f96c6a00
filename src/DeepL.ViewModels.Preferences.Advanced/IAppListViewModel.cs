/*
 * Contract for a window that lists apps to choose from. It exposes the app entries, a loading
 * flag, the selected process, commands to select an app or close, and a stream of close signals.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Reactive;
using System.Windows.Input;
using MrMeeseeks.ResXToViewModelGenerator;
using DeepL.Utilities;

namespace DeepL.ViewModels.Preferences.Advanced;

public interface IAppListViewModel : INotifyPropertyChanged
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }
    ProcessInfo            SelectedProcess { get; }

    IObservable<Unit>          ObserveCloseSignals { get; }
    ObservableCollection<IAppViewModel> Apps { get; }
    bool IsLoading { get; }

    ICommand CloseWindowCommand { get; }
    ICommand SelectAppCommand   { get; }
}

/*
 * Describes the modal that hosts the pages: an observable page list with the selected page,
 * commands to select a page and to close, and a close-signal stream. It also has methods to set
 * the candidate pages and to send the opened statistic.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reactive;
using System.Windows.Input;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.Utilities.DI;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.FeaturesModal;

public interface IFeaturesModalViewModel : INotifyPropertyChanged
{
	IObservable<Unit> ObserveCloseSignals { get; }
	ObservableCollection<IFeaturesModalPageViewModel> Pages { get; }
	IFeaturesModalPageViewModel SelectedPage { get; }
	ICurrentTextsViewModel CurrentTextsViewModel { get; }
	ICommand SelectPageCommand { get; }
	ICommand CloseCommand { get; }
	void SetPossiblePages(IEnumerable<IFeaturesModalPageViewModel> pageViewModels);
	void SendOpenedStatistic();
}

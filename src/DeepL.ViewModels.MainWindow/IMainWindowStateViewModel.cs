/*
 * Shared, observable state of the main window: geometry with a save action, window state, selected
 * tab and overlay, per-tab availability, and boot, visibility, focus and blocking flags, plus
 * maximize, minimize and restore commands. The burger menu and user badge view models read
 * SelectedViewOpenedKind to tag their click statistics, and the about command sets
 * SelectedOverlay.
 */
using System;
using System.ComponentModel;
using System.Reactive;
using System.Windows.Input;
using DeepL.Models.Statistics.Domain;

namespace DeepL.ViewModels.MainWindow;

public interface IMainWindowStateViewModel : INotifyPropertyChanged
{
	double Width { get; set; }
	double Height { get; set; }
	double Left { get; set; }
	double Top { get; set; }
	double MinWindowWidth { get; }
	void SaveWindowPosition();
	WindowStateViewModel WindowState { get; set; }
	MainWindowTab SelectedTab { get; set;}
	void PublishTabSwitchAsStatistic(MainWindowTab toTab);
	bool IsTabContentsVisible { get; }
	ViewOpenedKind SelectedViewOpenedKind { get; }
	MainWindowOverlay SelectedOverlay { get; set; }
	bool IsOverlayShown { get; }
	IObservable<Unit> ObserveWindowRestore { get; }
	bool CanPublishStatistics { get; set; }
	bool IsBootingUp { get; set; }
	bool IsVisible { get; set; }
	bool IsActive { get; set; }
	bool IsFocused { get; set; }
	bool IsBlocked { get; set; }
	ICommand MaximizeWindowCommand { get; }
	ICommand MinimizeWindowCommand { get; }
	ICommand RestoreWindowCommand { get; }
	bool IsTextTranslationTabAvailable { get; }
	bool IsWriteTabAvailable { get; }
	bool IsImageTranslationTabAvailable { get; }
	bool IsDocumentTranslationTabAvailable { get; }
}

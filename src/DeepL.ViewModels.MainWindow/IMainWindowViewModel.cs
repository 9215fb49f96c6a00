/*
 * Top-level main window contract: statistics and boot flags, the file drop acceptor, a
 * window-closed command, localized tab titles, a custom environment indication color and flag, and
 * actions for opened and closed statistics, activity signals and start dialogs.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace DeepL.ViewModels.MainWindow;

public interface IMainWindowViewModel : INotifyPropertyChanged
{
	bool CanPublishStatistics { get; set; }
	bool IsBootingUp { get; set; }
	IFileDropAcceptor FileDropAcceptor { get; }
	ICommand WindowClosed { get; }
	string TranslatorTabTitle { get; }
	string ImageTranslatorTabTitle { get; }
	string DocumentTranslatorTabTitle { get; }
	string WriteTabTitle { get; }
	string HistoryTabTitle { get; }
	string CustomEnvironmentIndicationColor { get; }
	bool ShowCustomEnvironmentIndication { get; }
	ICommand HistoryTabButtonCommand { get; }
	void PublishOpenedByDocumentStatistic();
	void PublishClosedStatistic();
	void SignalActivity();
	void ShowStartDialogsIfNeeded();
}

/*
 * Supplies the first tab and maps a current tab to the tab to select.
 */
namespace DeepL.ViewModels.MainWindow;

internal interface IMainWindowTabSelector
{
	MainWindowTab FirstTab { get; }
	MainWindowTab UpdateSelectedTab(MainWindowTab currentTab);
}

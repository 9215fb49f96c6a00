using System.Windows.Input;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.TrayIcon;

// The tray icon's menu: open the main window, screen capture, preferences, quit.
public interface ITrayIconViewModel
{
    ICurrentTextsViewModel Texts { get; }
    ICommand OpenMainWindowCommand { get; }
    ICommand ScreenCaptureCommand { get; }
    ICommand OpenPreferencesCommand { get; }
    ICommand QuitCommand { get; }
}

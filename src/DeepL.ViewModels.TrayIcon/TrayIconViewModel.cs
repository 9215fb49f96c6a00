/*
 * Each command is built once in the constructor and holds only a lambda. DisplayMainWindow and
 * EventPublisher are required init properties that the lambdas read only when a command runs, so
 * they must be set once construction finishes, before any command executes. The screen capture
 * command is asynchronous and passes its result to the main window.
 */
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Preferences.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.TrayIcon;

// The tray icon's menu: opens the main window, starts a screen capture, opens the preferences, quits the app.
// currentUser: taken as the container passes it; no menu item depends on the user.
internal sealed class TrayIconViewModel : ITrayIconViewModel, IContainerInstance
{
    public TrayIconViewModel(ICurrentTextsViewModel currentTextsViewModel,
        ICloseApplicationBehaviour closeApplicationBehaviour,
        IDisplayScreenCaptureView displayScreenCaptureView,
        IDisplayPreferencesView displayPreferencesView,
        ICurrentUser currentUser)
    {
        Texts = currentTextsViewModel;
        OpenMainWindowCommand = new SimpleCommand(() =>
        {
            // The open statistic is published before the window is shown, and it is tagged with
            // the TrayIcon mode.
            EventPublisher.Publish(new OpenedStatistic { Mode = OpenMode.TrayIcon });
            DisplayMainWindow.DisplayWindow();
        });
        ScreenCaptureCommand = new SimpleAsyncCommand(async () =>
        {
            // The capture starts with the TrayIcon trigger and an empty collection; its result is
            // handed on unchecked.
            var result = await displayScreenCaptureView.ShowAsync(ScreenCaptureViewTrigger.TrayIcon, []);
            displayScreenCaptureView.ShowResultInMainWindow(result);
        });
        OpenPreferencesCommand = new SimpleCommand(() => displayPreferencesView.Show(ShowPreferencePage.General));
        // Quitting goes through the close behaviour with ShutDown, not through a direct exit.
        QuitCommand = new SimpleCommand(() => closeApplicationBehaviour.ShowClose(ClosingBehavior.ShutDown));
    }

    /// <summary>
    /// Set by object initialization after the constructor has run.
    /// </summary>
    public required IDisplayMainWindow DisplayMainWindow { get; init; }
    public required IEventPublisher EventPublisher { get; init; }

    public ICurrentTextsViewModel Texts { get; }
    public ICommand OpenMainWindowCommand { get; }
    public ICommand ScreenCaptureCommand { get; }
    public ICommand OpenPreferencesCommand { get; }
    public ICommand QuitCommand { get; }
}

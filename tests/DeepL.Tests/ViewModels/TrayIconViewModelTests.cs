using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using DeepL.Models.Statistics;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Close;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Ocr;
using DeepL.ViewModels.Ocr.Display;
using DeepL.ViewModels.Preferences.Display;
using DeepL.ViewModels.TrayIcon;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels;

public class TrayIconViewModelTests
{
    // The windows the menu opens (WPF) and the app's shutdown: what reaches them.
    private sealed class Windows : IDisplayScreenCaptureView, IDisplayPreferencesView, IDisplayCloseDialog, IShutdown
    {
        /// <summary>
        /// Entries are in call order, so the asserts also check the order of the commands.
        /// </summary>
        public List<string> Reached { get; } = [];

        public Task<ScreenCaptureResult?> ShowAsync(ScreenCaptureViewTrigger trigger, IEnumerable<CultureInfo> detectionLanguages)
        {
            Reached.Add($"screen capture from {trigger}");
            // A cancelled capture yields null. The test expects that null still to be passed to
            // ShowResultInMainWindow.
            return Task.FromResult<ScreenCaptureResult?>(null);
        }

        public void ShowResultInMainWindow(ScreenCaptureResult? result) => Reached.Add("capture result to the main window");
        public void Show(ShowPreferencePage? showPreferencePage) => Reached.Add($"preferences {showPreferencePage}");
        /// <summary>
        /// The test fails if quitting asks the close dialog instead of shutting down directly.
        /// </summary>
        CloseDialogResult IDisplayCloseDialog.Show() => throw new InvalidOperationException("quit does not ask");
        public void ShutdownApplication() => Reached.Add("shutdown");
    }

    [Fact]
    public void EachMenuItemReachesItsTarget()
    {
        var windows = new Windows();
        var events = new EventAggregator();
        var statistics = new List<Statistic>();
        events.Observe<Statistic>().Subscribe(statistics.Add);
        using var manageMainWindow = new ManageMainWindow();
        var displayed = new List<MainWindowPage>();
        manageMainWindow.ObserveDisplayMainWindowRequest.Subscribe(displayed.Add);
        // The fake serves as both the close dialog and the shutdown.
        var closeApplicationBehaviour = new CloseApplicationBehaviour(null!, windows, windows, events, NullLogger.Instance);
        var trayIcon = new TrayIconViewModel(new CurrentTextsViewModel(), closeApplicationBehaviour, windows, windows, null!)
        {
            DisplayMainWindow = manageMainWindow,
            EventPublisher = events
        };

        trayIcon.OpenMainWindowCommand.Execute(null);
        trayIcon.ScreenCaptureCommand.Execute(null);
        trayIcon.OpenPreferencesCommand.Execute(null);
        trayIcon.QuitCommand.Execute(null);

        // Only the open command requests the main window, and it opens on the translator page.
        Assert.Equal([MainWindowPage.Translator], displayed);
        // Preferences opened from the tray go to the General page.
        Assert.Equal(["screen capture from TrayIcon", "capture result to the main window", "preferences General", "shutdown"],
            windows.Reached);
        // The opened statistic comes first and the quit statistic second.
        Assert.Equal(OpenMode.TrayIcon, Assert.IsType<OpenedStatistic>(statistics[0]).Mode);
        Assert.IsType<AppQuitStatistic>(statistics[1]);
    }
}

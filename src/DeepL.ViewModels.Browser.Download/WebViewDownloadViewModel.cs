/*
 * Represents one tracked download and turns its lifecycle into user-facing notices. Creating it
 * publishes an in-app "started" notification. OnFinished or OnFailed then publishes an in-app
 * notification, a system notification with action commands and a download statistic, all through
 * the same event publisher. PercentDone raises property change so that bound views can show
 * progress.
 */
using System;
using System.IO;

namespace DeepL.ViewModels.Browser.Download;

using Utilities.Events;
using MrMeeseeks.ResXToViewModelGenerator;
using Notifications;
using Helper;
using MainWindow.Display;
using Models.Statistics.Domain;
using Utilities.Process;

internal sealed class WebViewDownloadViewModel : ViewModelBase, IWebViewDownloadViewModel
{
    private readonly IEventPublisher eventPublisher;
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly IDisplayMainWindow displayMainWindow;
    private readonly IProcessHelper processHelper;

    private int percentDone;

    public string Filename { get; }
    public DownloadSource DownloadSource { get; }
    public long FileSizeBytes { get; }

    /// <summary>
    /// Stores the percentage as received and raises change notification so that bound progress
    /// views refresh.
    /// </summary>
    public int PercentDone
    {
        get => percentDone;
        set => SetAndRaisePropertyChanged(ref percentDone, value);
    }

    public WebViewDownloadViewModel(
        string filename, DownloadSource downloadSource, long fileSizeBytes, IEventPublisher eventPublisher,
        ICurrentTextsViewModel currentTextsViewModel, IDisplayMainWindow displayMainWindow, IProcessHelper processHelper)
    {
        Filename = filename;
        DownloadSource = downloadSource;
        FileSizeBytes = fileSizeBytes;
        this.eventPublisher = eventPublisher;
        this.currentTextsViewModel = currentTextsViewModel;
        this.displayMainWindow = displayMainWindow;
        this.processHelper = processHelper;

        // Because the constructor publishes the start notice, creating the view model is itself
        // the announcement, so exactly one instance should be created per download.
        eventPublisher.Publish(new Notification(currentTextsViewModel.CurrentTexts.download_started));
    }

    public void OnFinished()
    {
        // Both commands capture Filename and run only when the user picks the notification action,
        // which can happen after the tracker has dropped this instance.
        var showInFolderCommand = new SimpleCommand(() => processHelper.OpenFolderOfFile(Filename));
        var showFileCommand = new SimpleCommand(() => processHelper.OpenFile(Filename));

        eventPublisher.Publish(new Notification(currentTextsViewModel.CurrentTexts.download_finished,
            currentTextsViewModel.CurrentTexts.download_show, showInFolderCommand) { Lifetime = TimeSpan.FromSeconds(10) });

        // The "{0}" placeholder is filled with only the name part of the path, so
        // C:\Downloads\report.pdf shows as report.pdf.
        eventPublisher.Publish(new SystemNotification(SystemNotificationType.ForegroundVisible,
            currentTextsViewModel.CurrentTexts.download_file_finished.Replace("{0}", System.IO.Path.GetFileName(Filename)),
            currentTextsViewModel.CurrentTexts.open, showFileCommand,
            currentTextsViewModel.CurrentTexts.download_show, showInFolderCommand));

        SendDownloadStatistic(isSuccess: true);
    }

    public void OnFailed()
    {
        // The failure action brings up the main window on its Welcome page.
        var showErrorMessageCommand = new SimpleCommand(() => displayMainWindow.DisplayWindow(MainWindowPage.Welcome));

        eventPublisher.Publish(new Notification(currentTextsViewModel.CurrentTexts.download_failed));

        eventPublisher.Publish(new SystemNotification(SystemNotificationType.Error,
            currentTextsViewModel.CurrentTexts.download_file_failed.Replace("{0}", Path.GetFileName(Filename)),
            currentTextsViewModel.CurrentTexts.miniDeepL_quickWrite_error_openInApp, showErrorMessageCommand));

        SendDownloadStatistic(isSuccess: false);
    }

    private void SendDownloadStatistic(bool isSuccess)
    {
        // Maps this enum onto the statistic's own enum. Any value other than TextTranslator or
        // DocTrans is reported as Unspecified.
        eventPublisher.Publish(new DownloadStatistic(DownloadSource switch
        {
            DownloadSource.TextTranslator => DownloadStatistic.DownloadSource.TextTranslator,
            DownloadSource.DocTrans => DownloadStatistic.DownloadSource.DocTrans,
            _ => DownloadStatistic.DownloadSource.Unspecified
        }, Filename, FileSizeBytes, isSuccess));
    }
}

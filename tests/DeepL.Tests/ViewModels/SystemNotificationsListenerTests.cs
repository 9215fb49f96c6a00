using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Concurrency;
using System.Reactive.Subjects;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.WindowsToast;
using DeepL.Utilities.Process;
using DeepL.ViewModels.Browser.Download;
using DeepL.ViewModels.Notifications;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels;

public class SystemNotificationsListenerTests
{
    // Windows' toast platform: the toasts shown, and the user's clicks on them.
    private sealed class Toasts : IWindowsToastActivationObserver, IHaveMainScheduler
    {
        /// <summary>
        /// One entry per toast shown, holding its texts and its buttons in the order the listener
        /// added them.
        /// </summary>
        public List<List<string>> Shown { get; } = [];
        public Subject<ActivationInfo> Clicks { get; } = new();
        public IObservable<ActivationInfo> ObserveActivations => Clicks;
        /// <summary>
        /// Clicks are handled synchronously, so the asserts can follow each OnNext directly.
        /// </summary>
        public IScheduler MainScheduler => ImmediateScheduler.Instance;

        public IWindowsToastBuilder Create() => new Builder(this);

        private sealed class Builder(Toasts toasts) : IWindowsToastBuilder
        {
            private readonly List<string> content = [];

            public IWindowsToastBuilder WithText(string text)
            {
                content.Add(text);
                return this;
            }

            public IWindowsToastBuilder WithButton(string buttonContent, string actionName)
            {
                // A button with empty content is left off, just as it would be on a real toast.
                // Only buttons with a label show up in Shown.
                if (buttonContent.Length > 0)
                {
                    content.Add($"{buttonContent}->{actionName}");
                }

                return this;
            }

            /// <summary>
            /// The test fails if the listener asks for a delayed toast.
            /// </summary>
            public IWindowsToastBuilder WithDelay(TimeSpan delayValue) => throw new NotSupportedException();

            public Guid Show()
            {
                toasts.Shown.Add(content);
                // The id's first field is the toast count, so the first toast gets the id that the
                // test rebuilds as conversationId.
                return new Guid(toasts.Shown.Count, 0, 0, new byte[8]);
            }
        }
    }

    [Fact]
    public void AFinishedDownloadIsAToastWhoseButtonsOpenTheFileOrItsFolder()
    {
        var events = new EventAggregator();
        var statistics = new List<SystemNotificationStatistic.Action>();
        events.Observe<SystemNotificationStatistic>().Subscribe(statistic => statistics.Add(statistic.UserAction));
        var toasts = new Toasts();
        // One fake supplies the activation stream, the main scheduler and the toast builders.
        using var listener = new SystemNotificationsListener(events, toasts, toasts, toasts.Create, NullLogger.Instance);
        var texts = new CurrentTextsViewModel();
        var shell = CallRecorder.Create<IProcessHelper>();
        var download = new WebViewDownloadViewModel(Path.Combine(Path.GetTempPath(), "report.pdf"), DownloadSource.DocTrans, 1024, events, texts,
            null!, shell);

        download.OnFinished();
        var conversationId = new Guid(1, 0, 0, new byte[8]).ToString();

        // The text uses the file name only, not the temp path. Open maps to "action" and
        // show-in-folder maps to "secondAction".
        Assert.Equal([texts.CurrentTexts.download_file_finished.Replace("{0}", "report.pdf"), $"{texts.CurrentTexts.open}->action",
            $"{texts.CurrentTexts.download_show}->secondAction"], Assert.Single(toasts.Shown));
        toasts.Clicks.OnNext(new ActivationInfo(Guid.NewGuid().ToString()) { ActionId = "action" }); // another app's toast
        toasts.Clicks.OnNext(new ActivationInfo(conversationId) { ActionId = "secondAction" });
        toasts.Clicks.OnNext(new ActivationInfo(conversationId) { ActionId = "action" }); // already answered
        // Only the first click on this download's toast takes effect. The foreign toast and the
        // repeated click are both ignored.
        Assert.Single(CallRecorder.Of(shell).CallsOf(nameof(IProcessHelper.OpenFolderOfFile)));
        Assert.Empty(CallRecorder.Of(shell).CallsOf(nameof(IProcessHelper.OpenFile)));
        // The ignored clicks add no statistic.
        Assert.Equal([SystemNotificationStatistic.Action.NotificationSent, SystemNotificationStatistic.Action.NotificationActivated], statistics);
    }
}

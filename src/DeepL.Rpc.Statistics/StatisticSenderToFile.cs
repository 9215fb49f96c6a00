/*
 * Stands in for the gRPC sender during UI tests. Statistics are enriched, converted and appended
 * as JSON lines to a file through the UI test manager. Each one is then reported to the
 * sent-statistic listener as sent or failed. SendStatistic routes items through a subject observed
 * on the background scheduler. SendStatisticImmediatelyAsync writes on the caller's thread, and
 * writeLock keeps the two paths from appending at the same moment.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.Statistics;
using DeepL.PB.Analytics.Windows;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.UiTest;
using Google.Protobuf;

namespace DeepL.Rpc.Statistics;

// UI-test mode: appends each statistic as one JSON line to the UI test's statistics file instead of sending it.
internal sealed class StatisticSenderToFile : IStatisticSender, IContainerInstance, IDisposable
{
    public const string StatisticsFileName = "statistics.txt";

    private readonly IUiTestManager uiTestManager;
    /// <summary>
    /// Guards the lazy subscription and serializes OnNext calls, because a Subject must not be fed
    /// from two threads at once.
    /// </summary>
    private readonly object sendLock = new();
    private readonly object writeLock = new();
    private readonly Subject<WindowsStatistic> statistics = new();
    private IDisposable? subscription;

    public StatisticSenderToFile(IUiTestManager uiTestManager)
    {
        this.uiTestManager = uiTestManager;
    }

    public required IHaveBackgroundScheduler HaveBackgroundScheduler { get; init; }
    public required ILogger Logger { get; init; }
    public required ISentStatisticListener SentStatisticListener { get; init; }
    public required MultiStatisticEnricher MultiStatisticsEnricher { get; init; }
    public required WindowsStatisticConverter WindowsStatisticConverter { get; init; }

    // Written in order, off the publisher's thread
    public void SendStatistic(Statistic statistic)
    {
        var windowsStatistic = Convert(statistic);
        lock (sendLock)
        {
            // The subscription is created on the first send only. ObserveOn keeps the items in the
            // order they were pushed.
            subscription ??= statistics.ObserveOn(HaveBackgroundScheduler.BackgroundScheduler).Subscribe(Write);
            statistics.OnNext(windowsStatistic);
        }
    }

    public Task SendStatisticImmediatelyAsync(Statistic statistic)
    {
        // Writes synchronously. Write catches its own failures, so the returned task is already
        // complete and never faulted.
        Write(Convert(statistic));
        return Task.CompletedTask;
    }

    // Nothing is held back: each statistic is written as it comes.
    public void FlushBufferedStatistics()
    {
    }

    private WindowsStatistic Convert(Statistic statistic)
    {
        MultiStatisticsEnricher.Enrich(statistic);
        return WindowsStatisticConverter.Convert(statistic);
    }

    private void Write(WindowsStatistic windowsStatistic)
    {
        try
        {
            lock (writeLock)
            {
                // JsonFormatter writes the message on one line, and the added newline makes each
                // statistic one line of the file.
                uiTestManager.AppendFile(StatisticsFileName, JsonFormatter.Default.Format(windowsStatistic) + Environment.NewLine);
            }
            // Runs outside writeLock, so listener work does not hold up other writers.
            SentStatisticListener.OnStatisticSent(windowsStatistic, ISentStatistic.SendResponse.Successfully);
        }
        catch (Exception exception)
        {
            // The exception is logged and not rethrown, so one failed write does not end the
            // background subscription.
            Logger.Warning("Writing statistic {Statistic} to file failed: {Exception}", windowsStatistic.EventName, exception);
            SentStatisticListener.OnStatisticSent(windowsStatistic, ISentStatistic.SendResponse.Failed);
        }
    }

    public void Dispose()
    {
        // Stops the background subscription before disposing the subject that feeds it.
        subscription?.Dispose();
        statistics.Dispose();
    }
}

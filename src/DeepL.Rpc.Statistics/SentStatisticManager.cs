/*
 * Each statistic reported as sent goes into a bounded queue and out to subscribers under one lock.
 * Snapshots and published items therefore follow the same order.
 */
using System.Reactive.Subjects;
using DeepL.Models.Statistics;
using DeepL.PB.Analytics.Windows;
using DeepL.Utilities.DI;

namespace DeepL.Rpc.Statistics;

// Keeps the last MaxSentStatistics sent statistics and publishes each new one.
internal sealed class SentStatisticManager(
    Func<WindowsStatistic, ISentStatistic.SendResponse, ISentStatistic> sentStatisticFactory)
    : ISentStatisticPublisher, ISentStatisticListener, IContainerInstance
{
    private readonly object gate = new();
    private readonly Queue<ISentStatistic> sentStatistics = new();
    private readonly Subject<ISentStatistic> sentStatisticsSubject = new();

    public int MaxSentStatistics => 200;

    public IReadOnlyList<ISentStatistic> SentStatistics
    {
        get
        {
            lock (gate)
            {
                // Copies the queue while the lock is held, so callers can enumerate the result
                // while new statistics keep arriving.
                return sentStatistics.ToList();
            }
        }
    }

    public IObservable<ISentStatistic> ObserveSentStatistics => sentStatisticsSubject;

    public void OnStatisticSent(WindowsStatistic windowsStatistic, ISentStatistic.SendResponse response)
    {
        var sentStatistic = sentStatisticFactory(windowsStatistic, response);
        lock (gate)
        {
            sentStatistics.Enqueue(sentStatistic);
            // Trims from the oldest end. With 200 entries held, adding a 201st drops the first
            // one.
            while (sentStatistics.Count > MaxSentStatistics)
            {
                sentStatistics.Dequeue();
            }
            // Subscribers run inside the lock, so they receive items in queue order and must not
            // block for long.
            sentStatisticsSubject.OnNext(sentStatistic);
        }
    }
}

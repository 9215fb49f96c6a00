/*
 * Add appends under gate and schedules the send; SendBuffered and Flush both empty the list
 * through TakeBuffered, so whichever runs first sends the items and the other returns at once. A
 * failed batch is logged and dropped. Dispose cancels the pending send without sending, so call
 * Flush first.
 */
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using DeepL.PB.Analytics.Windows;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;

namespace DeepL.Rpc.Statistics.Resilience;

// Collects statistics and hands them to the receiver as one batch SendDelay after the first of them, or at once
// when MaxBatchSize are waiting. Batches are sent one after the other on a thread of the buffer's own.
internal sealed class StatisticBuffer : IStatisticBuffer, IDisposable
{
    private static readonly TimeSpan SendDelay = TimeSpan.FromSeconds(10);
    private static readonly TimeSpan FlushTimeout = TimeSpan.FromSeconds(5);
    private const int MaxBatchSize = 50;

    private readonly IStatisticBufferReceiver receiver;
    private readonly ILogger logger;
    private readonly IScheduler scheduler;
    private readonly object gate = new();
    private readonly List<WindowsStatistic> buffered = new();
    /// <summary>
    /// Holds at most one pending send; assigning a new one disposes, and so cancels, the previous
    /// one.
    /// </summary>
    private readonly SerialDisposable scheduledSend = new();

    public StatisticBuffer(IStatisticBufferReceiver receiver,
        ICreateSchedulerWithDedicatedThread createSchedulerWithDedicatedThread,
        ILogger logger)
    {
        this.receiver = receiver;
        this.logger = logger;
        scheduler = createSchedulerWithDedicatedThread.CreateSchedulerWithDedicatedThread(nameof(StatisticBuffer));
    }

    public void Add(WindowsStatistic statistic)
    {
        lock (gate)
        {
            buffered.Add(statistic);
            // A full batch replaces the pending delayed send with an immediate one; Adds between
            // the first and the fiftieth don't reschedule, so the delay counts from the first
            // item.
            if (buffered.Count >= MaxBatchSize)
            {
                scheduledSend.Disposable = scheduler.Schedule(SendBuffered);
            }
            else if (buffered.Count == 1)
            {
                scheduledSend.Disposable = scheduler.Schedule(SendDelay, SendBuffered);
            }
        }
    }

    public void Flush()
    {
        var batch = TakeBuffered();
        if (batch.Count == 0)
        {
            return;
        }

        logger.Info("Flushing {Count} buffered statistics", batch.Count);
        // Blocks the caller for at most FlushTimeout; on timeout the send keeps running in the
        // background. A faulted send surfaces from Wait as an exception caught below.
        try
        {
            // Off the caller's (UI) thread, so the send's continuations don't wait for it
            if (!Task.Run(() => receiver.ReceiveAsync(batch)).Wait(FlushTimeout))
            {
                logger.Warning("Flushing buffered statistics timed out");
            }
        }
        catch (Exception exception)
        {
            logger.Warning("Flushing buffered statistics failed: {Exception}", exception);
        }
    }

    private void SendBuffered()
    {
        var batch = TakeBuffered();
        if (batch.Count == 0)
        {
            return;
        }

        try
        {
            // Blocking here holds the scheduler's thread, so the next scheduled send starts only
            // after this one ends.
            receiver.ReceiveAsync(batch).GetAwaiter().GetResult();
        }
        catch (Exception exception)
        {
            logger.Warning("Sending {Count} buffered statistics failed: {Exception}", batch.Count, exception);
        }
    }

    private List<WindowsStatistic> TakeBuffered()
    {
        lock (gate)
        {
            // A batch holds all that is buffered, so it can exceed MaxBatchSize if Adds land
            // before the send runs.
            var batch = buffered.ToList();
            buffered.Clear();
            return batch;
        }
    }

    public void Dispose()
    {
        scheduledSend.Dispose();
        (scheduler as IDisposable)?.Dispose();
    }
}

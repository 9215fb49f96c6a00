/*
 * First-in-first-out store of the latest trace entries, guarded by a lock on the queue and capped
 * at ten.
 */
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

namespace DeepL.Rpc.Interceptors;

// Keeps the trace ids of the last requests (not those to the filtered statistics hosts).
internal sealed class TraceDataBuffer : ITraceDataBuffer, IContainerInstance
{
    private const int capacity = 10;

    private readonly Queue<TraceData> entries = new();

    public required IDateTimeOffsetSource DateTimeOffsetSource { get; init; }
    public required ILogger Logger { get; init; }
    public required IUrlLoggingFilter UrlLoggingFilter { get; init; }

    public void Add(string url, string traceId)
    {
        // Filtered URLs return before logging, so they neither appear in the debug log nor push
        // out other entries.
        if (UrlLoggingFilter.IsFiltered(url))
        {
            return;
        }

        Logger.Debug("Trace {TraceId} for {Url}", traceId, url);
        lock (entries)
        {
            entries.Enqueue(new TraceData(DateTimeOffsetSource.UtcNow, url, traceId));
            // Example: the eleventh Add makes Count 11, so the oldest entry is dequeued and ten
            // remain.
            if (entries.Count > capacity)
            {
                entries.Dequeue();
            }
        }
    }

    public IReadOnlyList<TraceData> Entries
    {
        get
        {
            lock (entries)
            {
                // Returns a copy made under the lock, oldest first, so callers can enumerate it
                // while Add keeps running.
                return entries.ToList();
            }
        }
    }
}

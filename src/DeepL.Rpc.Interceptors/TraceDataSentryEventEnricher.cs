/*
 * Builds crash-report tags from a snapshot of the trace buffer, one tag per entry, each value
 * capped in length.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Sentry.Logging;

namespace DeepL.Rpc.Interceptors;

// Tags crash reports with the trace ids of the last requests, newest first ("trace.0": "<trace id> <url>").
internal sealed class TraceDataSentryEventEnricher : ISentryEventTagProvider, IContainerInstance
{
    private const int maxTagValueLength = 200;

    private readonly ITraceDataBuffer traceDataBuffer;

    public TraceDataSentryEventEnricher(ITraceDataBuffer traceDataBuffer)
    {
        this.traceDataBuffer = traceDataBuffer;
    }

    public IDictionary<string, string> GetTagsForSentryEvent()
    {
        var tags = new Dictionary<string, string>();
        var index = 0;
        // The buffer lists oldest first, so reversing makes trace.0 the newest. With ten entries
        // the keys run trace.0 to trace.9.
        foreach (var entry in traceDataBuffer.Entries.Reverse())
        {
            var value = $"{entry.TraceId} {entry.Url}";
            // Values longer than 200 characters keep only their first 200, which can cut off the
            // end of the URL.
            tags[$"trace.{index++}"] = value.Length > maxTagValueLength ? value[..maxTagValueLength] : value;
        }

        return tags;
    }
}

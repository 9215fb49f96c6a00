namespace DeepL.Rpc.Interceptors;

// The trace ids of the latest requests, so a crash report can name them.
public interface ITraceDataBuffer
{
    void Add(string url, string traceId);

    IReadOnlyList<TraceData> Entries { get; }
}

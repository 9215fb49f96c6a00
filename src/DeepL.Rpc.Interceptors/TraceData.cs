/*
 * One buffered request: when it was added, its URL and its trace id.
 */
namespace DeepL.Rpc.Interceptors;

public sealed record TraceData(DateTimeOffset Timestamp, string Url, string TraceId);

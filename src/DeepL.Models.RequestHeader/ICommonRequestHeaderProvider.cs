namespace DeepL.Models.RequestHeader;

// The headers that identify the app on every request to the service (HTTP headers and gRPC metadata).
public interface ICommonRequestHeaderProvider
{
    IReadOnlyList<KeyValuePair<string, string>> CommonRequestHeaders { get; }
}

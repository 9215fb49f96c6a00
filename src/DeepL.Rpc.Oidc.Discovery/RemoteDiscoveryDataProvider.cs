/*
 * Gets remote discovery text through the requester and normalises it. Empty or non-JSON input
 * yields an empty string, and valid JSON is re-serialised with indentation.
 */
namespace DeepL.Rpc.Oidc.Discovery;

using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using Newtonsoft.Json;

internal sealed class RemoteDiscoveryDataProvider : IRemoteDiscoveryDataProvider, IContainerInstance
{
    public required ILogger Logger { get; init; }

    public required IOidcRemoteDiscoveryRequester Requester { get; init; }

    public async Task<string> GetDiscoveryDataAsJsonAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            var discovery = await Requester.GetDiscoveryDataAsync(cancellationToken);
            // The requester turns cancellation into an empty result, so this check raises it again
            // as an exception.
            cancellationToken.ThrowIfCancellationRequested();

            if (string.IsNullOrEmpty(discovery))
            {
                Logger.Warning("Received empty remote discovery data");
                return string.Empty;
            }

            // Parsing into an untyped object only proves the text is JSON. A JSON null literal
            // gives null and is rejected below.
            var parsedObject = JsonConvert.DeserializeObject(discovery);
            if (parsedObject is null)
            {
                Logger.Warning("Remote discovery data is not deserializable");
                return string.Empty;
            }

            var jsonText = JsonConvert.SerializeObject(parsedObject, Formatting.Indented);
            Logger.Info("Remote discovery data received successfully");
            return jsonText;
        }
        catch (OperationCanceledException)
        {
            // Rethrown so cancellation propagates, unlike other errors such as malformed JSON,
            // which are logged and mapped to an empty string.
            throw;
        }
        catch (Exception ex)
        {
            Logger.Error("Exception while using discovery endpoint: {Exception}", ex);
        }

        return string.Empty;
    }
}

/*
 * Client for the voice adapter service. A session is created first, its id is attached as metadata
 * when the bidirectional message stream is opened, and the session is removed at the end. Each
 * call logs its step and rewraps any failure, cancellation included, as a VoiceException that
 * keeps the original as the inner exception.
 */
using DeepL.Models.Routing;
using DeepL.PB.Voice;
using DeepL.PB.Voice.Adapter.App;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using Grpc.Core;

namespace DeepL.Rpc.Voice.Grpc;

internal sealed class VoiceGrpcClient : GrpcClientBase<VoiceAdapterAppService.VoiceAdapterAppServiceClient>, IContainerInstance
{
    /// <summary>
    /// Injected factory that wraps the raw call. The VoiceDuplexStream it builds starts reading
    /// responses as soon as it is constructed.
    /// </summary>
    public required Func<AsyncDuplexStreamingCall<StreamVoiceMessagesRequest, StreamVoiceMessagesResponse>, VoiceDuplexStream> VoiceDuplexStreamFactory { get; init; }
    public required IMetadataProvider MetadataProvider { get; init; }
    public required ILogger Logger { get; init; }

    public VoiceGrpcClient(IVoiceRouteConfiguration voiceRouteConfiguration, IGrpcClientBaseContext context)
        : base(client => new VoiceAdapterAppService.VoiceAdapterAppServiceClient(client), voiceRouteConfiguration.VoiceUrl, context)
    {
        // Sets the inherited Timeout to five seconds.
        Timeout = TimeSpan.FromSeconds(5);
    }

    public async Task<Guid> CreateVoiceSessionAsync(CancellationToken cancellationToken)
    {
        try
        {
            Logger.Info("Creating voice session");
            // The server returns the id as a string. Guid.Parse throws on a malformed value, and
            // the catch turns that into a VoiceException.
            var response = Guid.Parse((await Client.CreateVoiceSessionAsync(new CreateVoiceSessionRequest(), null, null, cancellationToken)).SessionId);
            Logger.Info("Created voice session with id {SessionId}", response);
            return response;
        }
        catch (Exception e)
        {
            throw new VoiceException("Could not create voice session", e);
        }
    }

    public VoiceDuplexStream StartVoiceDuplexStream(Guid voiceSessionId, CancellationToken cancellationToken)
    {
        try
        {
            Logger.Info("Creating voice duplex stream for session {SessionId}", voiceSessionId);
            // The session id travels as an extra metadata entry on top of the provider's metadata.
            // The call is opened here, but no message is written yet.
            var dataStreams = Client.StreamVoiceMessages(
                MetadataProvider.WithEntry(new Metadata.Entry("DeepL-Voice-Session-Id", voiceSessionId.ToString())),
                null,
                cancellationToken);
            return VoiceDuplexStreamFactory(dataStreams);
        }
        catch (Exception e)
        {
            throw new VoiceException("Could not create voice duplex stream", e);
        }
    }

    public async Task RemoveVoiceSessionAsync(Guid voiceSessionId, CancellationToken cancellationToken)
    {
        try
        {
            Logger.Info("Removing voice session {SessionId}", voiceSessionId);
            await Client.RemoveVoiceSessionAsync(new RemoveVoiceSessionRequest { SessionId = voiceSessionId.ToString() }, null, null, cancellationToken);
        }
        catch (Exception e)
        {
            throw new VoiceException("Could not remove voice session", e);
        }
    }
}

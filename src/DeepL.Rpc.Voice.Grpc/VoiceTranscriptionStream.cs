/*
 * Forwards transcription data responses from the duplex stream to its own subject between Begin
 * and End. End only unsubscribes and never completes the subject.
 */
using DeepL.PB.Voice;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace DeepL.Rpc.Voice.Grpc;

internal sealed class VoiceTranscriptionStream(VoiceDuplexStream duplexStream)
{
    public IObservable<ObtainTranscriptionStreamDataResponse> ObserveTranscriptionResponses => transcriptionResponses.AsObservable();

    private readonly Subject<ObtainTranscriptionStreamDataResponse> transcriptionResponses = new();
    private IDisposable? transcriptionStreamObservation;

    public void Begin()
    {
        // Data received before Begin or after End is not forwarded.
        transcriptionStreamObservation = duplexStream.ObserveResponses
            .Where(r => r.ResponseCase == VoiceResponse.ResponseOneofCase.ObtainTranscriptionStreamDataResponse)
            .Select(r => r.ObtainTranscriptionStreamDataResponse)
            .Subscribe(transcriptionResponses);
    }

    public void End()
    {
        transcriptionStreamObservation?.Dispose();
        transcriptionStreamObservation = null;
    }
}

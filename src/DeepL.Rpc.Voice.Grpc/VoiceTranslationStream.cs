/*
 * Creates one translation stream for an existing audio stream and forwards its data responses to a
 * local subject. EndAsync unsubscribes and asks the server to finish the stream; it sends that
 * request only if BeginAsync ran first.
 */
using DeepL.PB.Voice;
using System.Globalization;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace DeepL.Rpc.Voice.Grpc;

internal sealed class VoiceTranslationStream(Guid voiceStreamId, VoiceDuplexStream duplexStream, CultureInfo targetLanguage)
{
    public IObservable<ObtainTranslationStreamDataResponse> ObserveTranslationResponses => translationResponses.AsObservable();
     
    private readonly Subject<ObtainTranslationStreamDataResponse> translationResponses = new();
    private IDisposable? translationStreamObservation;
    private Guid? translationStreamId;

    public async Task BeginAsync(CancellationToken cancellationToken)
    {
        if(translationStreamId is not null)
        {
            throw new ArgumentException("Translation stream already started");
        }
        // The id is set before the server answers, so it stays set even if creation fails. A later
        // BeginAsync then throws, and EndAsync still sends a finish request.
        translationStreamId = Guid.NewGuid();
        // Language is the culture's name, for example "de-DE" for German (Germany).
        var response = await duplexStream.SendAndWaitForResponseAsync(new VoiceRequest
        {
            CreateTranslationStreamRequest = new CreateTranslationStreamRequest
            {
                StreamId = voiceStreamId.ToString(),
                TranslationStreamId = translationStreamId.ToString(),
                Language = targetLanguage.Name
            }
        }, VoiceResponse.ResponseOneofCase.CreateTranslationStreamResponse, cancellationToken);
        if (response.CreateTranslationStreamResponse.SuccessOrFailureCase != CreateTranslationStreamResponse.SuccessOrFailureOneofCase.Success)
        {
            throw new VoiceException($"Could not start translation stream: {response.CreateTranslationStreamResponse.Failure.ErrorMessage}");
        }
        // Subscribing only after a successful create means earlier data is not forwarded.
        // Responses are filtered by case alone, not by translation stream id.
        translationStreamObservation = duplexStream.ObserveResponses
            .Where(r => r.ResponseCase == VoiceResponse.ResponseOneofCase.ObtainTranslationStreamDataResponse)
            .Select(r => r.ObtainTranslationStreamDataResponse)
            .Subscribe(translationResponses);
    }

    public async Task EndAsync(CancellationToken cancellationToken)
    {
        // Unsubscribing comes before the finish request. Send failures are swallowed, and since
        // the id is never cleared, the instance cannot begin again.
        translationStreamObservation?.Dispose();
        translationStreamObservation = null;
        if (translationStreamId is null)
        {
            return;
        }
        try
        {
            await duplexStream.SendRequestAsync(new VoiceRequest
            {
                FinishTranslationStreamRequest = new FinishTranslationStreamRequest
                {
                    StreamId = voiceStreamId.ToString(),
                    TranslationStreamId = translationStreamId.ToString()
                }
            }, cancellationToken);
        }
        catch (Exception)
        {
        }
    }
}

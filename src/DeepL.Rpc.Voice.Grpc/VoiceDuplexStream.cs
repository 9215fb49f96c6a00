/*
 * Wraps one bidirectional gRPC voice call. Requests are written one at a time through a semaphore.
 * A background loop, started in the constructor, reads every response and republishes it on a
 * subject that callers observe. SendAndWaitForResponseAsync uses both halves: it subscribes for a
 * response case before writing its request. Dispose cancels the reader, then disposes the subject
 * and the call.
 */
using DeepL.PB.Voice;
using DeepL.PB.Voice.Adapter.App;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using Grpc.Core;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace DeepL.Rpc.Voice.Grpc;

internal sealed class VoiceDuplexStream : IDisposable, ITransient
{
    public IObservable<VoiceResponse> ObserveResponses => grpcStreamResponsesSubject.AsObservable();

    /// <summary>
    /// The reader loop is the only source for this subject. It completes when the server ends the
    /// stream or reading fails, and late subscribers miss earlier responses.
    /// </summary>
    private readonly Subject<VoiceResponse> grpcStreamResponsesSubject = new();
    private readonly CompositeDisposable compositeDisposable = new();
    /// <summary>
    /// Single-slot gate: a gRPC request stream allows only one pending write, so concurrent senders
    /// queue here.
    /// </summary>
    private readonly SemaphoreSlim sendRequestSemaphore = new(1, 1);
    private readonly AsyncDuplexStreamingCall<StreamVoiceMessagesRequest, StreamVoiceMessagesResponse> streams;
    private readonly ILogger logger;
    private readonly CancellationTokenSource receiveVoiceResponsesCancellation;
    /// <summary>
    /// Response cases left out of debug logging; every other case is logged in full.
    /// </summary>
    private static readonly VoiceResponse.ResponseOneofCase[] responseCasesNotLogged =
    [
        VoiceResponse.ResponseOneofCase.StreamAudioChunkResponse,
        VoiceResponse.ResponseOneofCase.ObtainTranscriptionStreamDataResponse,
        VoiceResponse.ResponseOneofCase.ObtainTranslationStreamDataResponse
    ];
    private static readonly VoiceRequest.RequestOneofCase[] requestCasesNotLogged =
    [
        VoiceRequest.RequestOneofCase.KeepAliveRequest,
        VoiceRequest.RequestOneofCase.StreamAudioChunkRequest,
        VoiceRequest.RequestOneofCase.FinishAudioSegmentRequest
    ];

    public VoiceDuplexStream(AsyncDuplexStreamingCall<StreamVoiceMessagesRequest, StreamVoiceMessagesResponse> streams, ILogger logger)
    {
        this.logger = logger;
        this.streams = streams;
        grpcStreamResponsesSubject.DisposeLaterBy(compositeDisposable);
        receiveVoiceResponsesCancellation = new CancellationTokenSource();
        // Started without awaiting. The loop runs until the stream ends or Dispose cancels the
        // token, and it handles its own exceptions.
        _ = ReceiveVoiceResponsesAsync(receiveVoiceResponsesCancellation.Token);
    }

    public async Task SignalKeepAliveAsync(Guid audioStreamId, CancellationToken cancellationToken)
    {
        await SendRequestAsync(new VoiceRequest
        {
            KeepAliveRequest = new KeepAliveRequest
            {
                AudioStreamIds = { audioStreamId.ToString() }
            }
        }, cancellationToken);
    }

    public async Task SendRequestAsync(VoiceRequest request, CancellationToken cancellationToken)
    {
        // If the token is cancelled while waiting, the semaphore was never taken and the exception
        // escapes unwrapped, because the try block has not been entered.
        await sendRequestSemaphore.WaitAsync(cancellationToken);
        try
        {
            LogVoiceRequest(request);

            await streams.RequestStream.WriteAsync(new StreamVoiceMessagesRequest
            {
                VoiceRequest = request
            }, cancellationToken);
        }
        catch (Exception e)
        {
            // Any write failure, cancellation included, surfaces as a VoiceException naming the
            // request case.
            throw new VoiceException($"Could not send voice request of type {request.RequestCase}", innerException: e);
        }
        finally
        {
            sendRequestSemaphore.Release();
        }
    }

    public async Task<VoiceResponse> SendAndWaitForResponseAsync(VoiceRequest request, VoiceResponse.ResponseOneofCase responseCase, CancellationToken cancellationToken)
    {
        using BehaviorSubject<VoiceResponse?> responseSubject = new(null);
        // The subscription is made before the request is written, so a response that arrives right
        // after the write is still caught. Matching is by response case only, so any response of
        // that case counts.
        using var _ = ObserveResponses
            .Where(response => response.ResponseCase == responseCase)
            .Subscribe(responseSubject);

        await SendRequestAsync(request, cancellationToken);
        // The initial null is filtered out, so only a real response ends the wait. Both
        // subscriptions are disposed when the method returns.
        return await responseSubject.WhereNotNull().NextAsync(cancellationToken);
    }

    private async Task ReceiveVoiceResponsesAsync(CancellationToken cancellationToken)
    {
        try
        {
            await foreach (var response in streams.ResponseStream.ReadAllAsync(cancellationToken))
            {
                LogVoiceResponse(response.VoiceResponse);
                grpcStreamResponsesSubject?.OnNext(response.VoiceResponse);
            }
            grpcStreamResponsesSubject.OnCompleted();
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception e)
        {
            // After Dispose cancels, errors are dropped silently. Otherwise observers get
            // OnCompleted, not OnError, so they cannot tell a failure from a normal end.
            if (!cancellationToken.IsCancellationRequested)
            {
                logger.Error("Exception in receiving voice responses: {Exception}", e);
                grpcStreamResponsesSubject.OnCompleted();
            }
        }
    }
    
    private void LogVoiceRequest(VoiceRequest request)
    {
        if (!requestCasesNotLogged.Contains(request.RequestCase))
        {
            logger.Debug("Sending voice request: {Request}", request);
        }
    }

    private void LogVoiceResponse(VoiceResponse response)
    {
        if (!responseCasesNotLogged.Contains(response.ResponseCase))
        {
            logger.Debug("Received voice response: {Response}", response);
        }
    }

    public void Dispose()
    {
        try
        {
            // Cancelling first stops the reader before the subject and call are disposed. The
            // empty catch absorbs the exception that Cancel throws on an already-disposed token
            // source if Dispose runs twice.
            receiveVoiceResponsesCancellation.Cancel();
            receiveVoiceResponsesCancellation.Dispose();
        }
        catch { }

        compositeDisposable.Dispose();
        streams.Dispose();
    }
}

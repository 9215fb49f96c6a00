/*
 * Turns transcription responses from VoiceTranscriptionStream into VoiceTranscriptionChunkEvent
 * values and republishes them through a subject. The constructor subscribes at once, and a plain
 * Rx subject does not replay, so events arriving before a caller subscribes are lost to that
 * caller. End stops the stream and then disposes both the subscription and the subject.
 */
using DeepL.Models.Voice;
using DeepL.Models.Voice.Builders;
using DeepL.PB.Voice;
using DeepL.Rpc.Voice.Grpc;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace DeepL.Rpc.Voice;

/// <inheritdoc />
internal sealed class VoiceTranscriptionSession : IVoiceTranscriptionSession, ITransient
{
	private readonly VoiceTranscriptionStream transcriptionStream;

	/// <inheritdoc />
	public IObservable<VoiceTranscriptionChunkEvent> ObserveTranscriptionChunks =>
		this.transcriptionChunksSubject.AsObservable();

	private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();
	private readonly Subject<VoiceTranscriptionChunkEvent> transcriptionChunksSubject =
		new Subject<VoiceTranscriptionChunkEvent>();

	public VoiceTranscriptionSession(VoiceTranscriptionStream transcriptionStream)
	{
		this.transcriptionStream = transcriptionStream;
		this.transcriptionChunksSubject.DisposeLaterBy(this.compositeDisposable);
		// Subscribing the subject itself also forwards completion and errors from the stream to
		// observers.
		this.transcriptionStream.ObserveTranscriptionResponses
			.Select(CreateTranscriptionEvent)
			.Subscribe(this.transcriptionChunksSubject)
			.DisposeLaterBy(this.compositeDisposable);
	}

	/// <summary>
	/// The tentative mode maps to two flags, so a mode that is neither tentative nor concluded
	/// yields both false. Each chunk keeps its own text and its start and end times.
	/// </summary>
	private static VoiceTranscriptionChunkEvent CreateTranscriptionEvent(
		ObtainTranscriptionStreamDataResponse response) =>
		new VoiceTranscriptionChunkEvent
		{
			IsTentative = response.TentativeMode == ObtainTranscriptionStreamDataResponse.Types.TentativeMode.Tentative,
			IsConcluded = response.TentativeMode == ObtainTranscriptionStreamDataResponse.Types.TentativeMode.Concluded,
			StartTime = response.StartTime.ToTimeSpan(),
			EndTime = response.EndTime.ToTimeSpan(),
			TranscriptionChunks = response.Chunks
				.Select(chunk => new VoiceTranscriptionChunk(
					chunk.Text,
					chunk.StartTime.ToTimeSpan(),
					chunk.EndTime.ToTimeSpan()))
				.ToArray()
		};

	/// <inheritdoc />
	public void End()
	{
		// The stream is ended before the subscription and subject are disposed.
		this.transcriptionStream.End();
		this.compositeDisposable.Dispose();
	}
}

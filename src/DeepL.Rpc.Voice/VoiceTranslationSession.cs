/*
 * Turns translation responses from VoiceTranslationStream into VoiceTranslationChunkEvent values
 * and republishes them through a subject. The constructor subscribes at once, and a plain Rx
 * subject does not replay, so events arriving before a caller subscribes are lost to that caller.
 * EndAsync closes the stream and then disposes the subscription and subject.
 */
using DeepL.Models.Voice;
using DeepL.Models.Voice.Builders;
using DeepL.PB.Voice;
using DeepL.Rpc.Voice.Grpc;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace DeepL.Rpc.Voice;

/// <inheritdoc />
internal sealed class VoiceTranslationSession : IVoiceTranslationSession, ITransient
{
	private readonly VoiceTranslationStream translationStream;

	/// <summary>
	/// Used only by EndAsync to report failures while closing the stream.
	/// </summary>
	public required ILogger Logger { get; init; }

	/// <inheritdoc />
	public IObservable<VoiceTranslationChunkEvent> ObserveTranslationChunks =>
		this.translationChunksSubject.AsObservable();

	private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();
	private readonly Subject<VoiceTranslationChunkEvent> translationChunksSubject =
		new Subject<VoiceTranslationChunkEvent>();

	public VoiceTranslationSession(VoiceTranslationStream translationStream)
	{
		this.translationStream = translationStream;
		this.translationChunksSubject.DisposeLaterBy(this.compositeDisposable);
		this.translationStream.ObserveTranslationResponses
			.Select(CreateTranslationEvent)
			.Subscribe(this.translationChunksSubject)
			.DisposeLaterBy(this.compositeDisposable);
	}

	/// <summary>
	/// The tentative mode maps to two flags, so any other mode leaves both false. Unlike
	/// transcription chunks, translation chunks carry only text and no per-chunk times.
	/// </summary>
	private static VoiceTranslationChunkEvent CreateTranslationEvent(
		ObtainTranslationStreamDataResponse response) =>
		new VoiceTranslationChunkEvent
		{
			IsTentative = response.TentativeMode == ObtainTranslationStreamDataResponse.Types.TentativeMode.Tentative,
			IsConcluded = response.TentativeMode == ObtainTranslationStreamDataResponse.Types.TentativeMode.Concluded,
			StartTime = response.StartTime.ToTimeSpan(),
			EndTime = response.EndTime.ToTimeSpan(),
			TranslationChunks = response.Chunks
				.Select(chunk => new VoiceTranslationChunk(chunk.Text))
				.ToArray()
		};

	/// <inheritdoc />
	public async Task EndAsync(CancellationToken cancellationToken)
	{
		try
		{
			// A failure here is logged rather than rethrown, so callers of EndAsync never see it.
			await this.translationStream.EndAsync(cancellationToken);
		}
		catch (Exception exception)
		{
			this.Logger.Warning("Exception while closing voice translation stream: {Exception}", exception);
		}

		// Disposal runs whether or not closing the stream failed, so observers stop receiving
		// events either way.
		this.compositeDisposable.Dispose();
	}
}

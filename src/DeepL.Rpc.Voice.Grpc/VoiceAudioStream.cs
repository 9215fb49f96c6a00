using DeepL.Models.Voice;
using DeepL.PB.Voice;
using Google.Protobuf;
using System.Globalization;

namespace DeepL.Rpc.Voice.Grpc;

/// <summary>
/// Represents a voice audio stream. Internal or testing use only, the underlying API may change at any time.
/// </summary>
internal sealed class VoiceAudioStream
{
	/// <summary>
	/// The audio stream ID (or null if not created yet). Internal or testing use only, the underlying API may change at
	/// any time.
	/// </summary>
	public Guid? AudioStreamId { get; private set; }

	/// <summary>
	/// The voice duplex stream. Internal or testing use only, the underlying API may change at any time.
	/// </summary>
	public VoiceDuplexStream VoiceDuplexStream { get; }

	private readonly CultureInfo? spokenLanguage;
	private readonly int sampleRate;
	private readonly VoiceSampleFormat sampleFormat;

	/// <summary>
	/// Starts at zero and advances once per chunk actually sent. EndAsync does not reset it, so
	/// numbering continues if the stream is begun again.
	/// </summary>
	private int sequenceNumber;

	/// <summary>
	/// Initializes a new instance of the <see cref="VoiceAudioStream"/> class.
	/// </summary>
	/// <param name="voiceDuplexStream">The voice duplex stream.</param>
	/// <param name="spokenLanguage">
	/// An optional language hint, used to improve the speech recognition performance.
	/// </param>
	/// <param name="sampleRate">The audio sample rate including the SampleRateFactor.</param>
	/// <param name="sampleFormat">The format of the audio samples.</param>
	public VoiceAudioStream(
		VoiceDuplexStream voiceDuplexStream,
		CultureInfo? spokenLanguage = null, int sampleRate = 16000,
		VoiceSampleFormat sampleFormat = VoiceSampleFormat.Pcm16LowByteFirst)
	{
		this.VoiceDuplexStream = voiceDuplexStream;
		this.spokenLanguage = spokenLanguage;
		this.sampleRate = sampleRate;
		this.sampleFormat = sampleFormat;
	}

	/// <summary>
	/// Opens the audio stream on the shared duplex stream and waits for the server's reply. This
	/// may only be called while no stream is open; EndAsync clears the ID, so it can be called
	/// again afterwards.
	/// </summary>
	public async Task BeginAsync(CancellationToken cancellationToken)
	{
		if (this.AudioStreamId != null)
		{
			throw new ArgumentException("Audio stream already started");
		}

		// The ID is generated here and sent as StreamId, so it is known before any response
		// arrives.
		this.AudioStreamId = Guid.NewGuid();
		// Without a language hint, an empty language is sent and marked as mutable. A sample
		// format with no mapping is sent as InvalidSampleFormat rather than rejected here.
		var response = await this.VoiceDuplexStream.SendAndWaitForResponseAsync(
			new VoiceRequest
			{
				CreateAudioStreamRequest = new CreateAudioStreamRequest
				{
					StreamId = this.AudioStreamId.ToString(),
					PresumedLanguage = spokenLanguage?.Name ?? String.Empty,
					PresumedLanguageMutable = spokenLanguage == null,
					RawStream = new CreateAudioStreamRequestRawStream
					{
						Codec = "pcm",
						SampleRate = (uint)this.sampleRate,
						Endianness = CreateAudioStreamRequestRawStream.Types.Endianness.LittleEndian,
						Planarity = CreateAudioStreamRequestRawStream.Types.Planarity.Monoplanar,
						SampleFormat = this.sampleFormat switch
						{
							VoiceSampleFormat.Pcm8Signed => CreateAudioStreamRequestRawStream.Types.SampleFormat.Pcms8,
							VoiceSampleFormat.Pcm16LowByteFirst => CreateAudioStreamRequestRawStream.Types.SampleFormat
								.Pcms16L,
							VoiceSampleFormat.Pcm16HighByteFirst => CreateAudioStreamRequestRawStream.Types.SampleFormat
								.Pcms16H,
							VoiceSampleFormat.PcmFloat32LowByteFirst => CreateAudioStreamRequestRawStream.Types
								.SampleFormat.Pcmf32L,
							VoiceSampleFormat.PcmFloat32HighByteFirst => CreateAudioStreamRequestRawStream.Types
								.SampleFormat.Pcmf32H,
							VoiceSampleFormat.PcmFloat64LowByteFirst => CreateAudioStreamRequestRawStream.Types
								.SampleFormat.Pcmf64L,
							_ => CreateAudioStreamRequestRawStream.Types.SampleFormat.InvalidSampleFormat
						}
					}
				}
			},
			VoiceResponse.ResponseOneofCase.CreateAudioStreamResponse,
			cancellationToken);

		if (response.CreateAudioStreamResponse.SuccessOrFailureCase !=
			CreateAudioStreamResponse.SuccessOrFailureOneofCase.Success)
		{
			throw new VoiceException(
				"Could not create audio stream: " + response.CreateAudioStreamResponse.Failure.ErrorMessage);
		}
	}

	public async Task SupplyDataAsync(byte[] audioData, int startIndex, int length, CancellationToken cancellationToken)
	{
		// Data supplied before BeginAsync or after EndAsync is dropped without error.
		if (this.AudioStreamId == null)
		{
			return;
		}

		// Empty input returns before the sequence number is used, so empty calls leave no gaps in
		// the numbering.
		if (audioData.Length == 0 || length == 0)
		{
			return;
		}

		// startIndex and length must describe a range inside audioData. The bytes are copied, so
		// the caller may reuse the buffer after this call.
		var response = await this.VoiceDuplexStream.SendAndWaitForResponseAsync(
			new VoiceRequest
			{
				SupplyAudioStreamDataRequest = new SupplyAudioStreamDataRequest
				{
					StreamId = this.AudioStreamId.ToString(),
					Sequence = (ulong)this.sequenceNumber++,
					AudioChunk = ByteString.CopyFrom(audioData, startIndex, length)
				}
			},
			VoiceResponse.ResponseOneofCase.SupplyAudioStreamDataResponse,
			cancellationToken);

		if (response.SupplyAudioStreamDataResponse.SuccessOrFailureCase !=
			SupplyAudioStreamDataResponse.SuccessOrFailureOneofCase.Success)
		{
			throw new VoiceException(
				"Could not send audio data: " + response.SupplyAudioStreamDataResponse.Failure.ErrorMessage);
		}
	}

	public async Task EndAsync(CancellationToken cancellationToken)
	{
		if (this.AudioStreamId == null)
		{
			// We're not even connected, so we need to do nothing.
			return;
		}

		try
		{
			// The request is sent without waiting for a response, and any failure is ignored
			// because the stream is being torn down.
			await this.VoiceDuplexStream.SendRequestAsync(
				new VoiceRequest
				{
					FinishAudioStreamRequest = new FinishAudioStreamRequest
					{
						StreamId = this.AudioStreamId.ToString()
					}
				},
				cancellationToken);
		}
		catch (Exception)
		{
			// Nothing we can do, the stream is abruptly terminated already.
		}
		finally
		{
			// The ID is cleared even on failure, which turns later SupplyDataAsync calls into
			// no-ops.
			this.AudioStreamId = null;
		}
	}
}

// Stand-in server (not the real service): VoiceAdapterAppService. No speech recognition here: the transcript of an
// audio stream is "received N bytes in M frames" (the audio it got so far), each translation of it that text marked
// with the translation's language ("[DE] received N bytes in M frames"). Every supplied frame is answered with a
// success and a tentative transcript and translations; finishing the audio stream sends the concluded ones.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DeepL.PB.Voice;
using DeepL.PB.Voice.Adapter.App;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;

namespace DeepL.StandIn;

internal sealed class VoiceGrpcService : VoiceAdapterAppService.VoiceAdapterAppServiceBase
{
    public const string SessionHeader = "deepl-voice-session-id";

    private static readonly string[] transcriptionLanguages = ["en", "de"];
    private static readonly string[] translationLanguages = ["de", "en", "es", "fr", "it", "ja", "nl", "pl", "pt", "zh"];

    private readonly ConcurrentDictionary<string, bool> sessions = new();

    public override Task<CreateVoiceSessionResponse> CreateVoiceSession(CreateVoiceSessionRequest request, ServerCallContext context)
    {
        var sessionId = Guid.NewGuid().ToString();
        sessions[sessionId] = true;
        return Task.FromResult(new CreateVoiceSessionResponse { SessionId = sessionId });
    }

    public override Task<RemoveVoiceSessionResponse> RemoveVoiceSession(RemoveVoiceSessionRequest request, ServerCallContext context)
    {
        sessions.TryRemove(request.SessionId, out _);
        return Task.FromResult(new RemoveVoiceSessionResponse());
    }

    public override async Task StreamVoiceMessages(IAsyncStreamReader<StreamVoiceMessagesRequest> requestStream,
        IServerStreamWriter<StreamVoiceMessagesResponse> responseStream, ServerCallContext context)
    {
        var sessionId = context.RequestHeaders.GetValue(SessionHeader);
        if (sessionId is null || !sessions.ContainsKey(sessionId))
        {
            throw new RpcException(new Status(StatusCode.NotFound, $"Unknown voice session '{sessionId}'."));
        }

        var audioStreams = new Dictionary<string, AudioStream>();
        await foreach (var message in requestStream.ReadAllAsync(context.CancellationToken))
        {
            foreach (var response in Answer(message.VoiceRequest ?? new VoiceRequest(), audioStreams))
            {
                await responseStream.WriteAsync(new StreamVoiceMessagesResponse { VoiceResponse = response });
            }
        }
    }

    private static IEnumerable<VoiceResponse> Answer(VoiceRequest request, Dictionary<string, AudioStream> audioStreams)
    {
        switch (request.RequestCase)
        {
            case VoiceRequest.RequestOneofCase.CreateAudioStreamRequest:
            {
                var create = request.CreateAudioStreamRequest;
                var bytesPerSample = BytesPerSample(create.RawStream?.SampleFormat);
                string? failure = audioStreams.ContainsKey(create.StreamId) ? $"Audio stream '{create.StreamId}' exists already."
                    : create.RawStream is null || create.RawStream.SampleRate == 0 || bytesPerSample == 0 ? "Unsupported audio format."
                    : null;
                if (failure is null)
                {
                    audioStreams[create.StreamId] = new AudioStream(create.RawStream!.SampleRate, bytesPerSample);
                }

                yield return new VoiceResponse
                {
                    CreateAudioStreamResponse = failure is null
                        ? new CreateAudioStreamResponse { Success = new CreateAudioStreamResponse.Types.Success() }
                        : new CreateAudioStreamResponse { Failure = new CreateAudioStreamResponse.Types.Failure { ErrorMessage = failure } }
                };
                break;
            }

            case VoiceRequest.RequestOneofCase.SupplyAudioStreamDataRequest:
            {
                var supply = request.SupplyAudioStreamDataRequest;
                if (!audioStreams.TryGetValue(supply.StreamId, out var stream))
                {
                    yield return new VoiceResponse
                    {
                        SupplyAudioStreamDataResponse = new SupplyAudioStreamDataResponse
                        {
                            Failure = new SupplyAudioStreamDataResponse.Types.Failure { ErrorMessage = $"Unknown audio stream '{supply.StreamId}'." }
                        }
                    };
                    break;
                }

                stream.Bytes += supply.AudioChunk.Length;
                stream.Frames++;
                yield return new VoiceResponse
                {
                    SupplyAudioStreamDataResponse = new SupplyAudioStreamDataResponse { Success = new SupplyAudioStreamDataResponse.Types.Success() }
                };
                foreach (var response in Results(stream, concluded: false))
                {
                    yield return response;
                }

                break;
            }

            case VoiceRequest.RequestOneofCase.FinishAudioStreamRequest:
                if (audioStreams.Remove(request.FinishAudioStreamRequest.StreamId, out var finished))
                {
                    foreach (var response in Results(finished, concluded: true))
                    {
                        yield return response;
                    }
                }

                break;

            case VoiceRequest.RequestOneofCase.CreateTranslationStreamRequest:
            {
                var create = request.CreateTranslationStreamRequest;
                string? failure = !audioStreams.TryGetValue(create.StreamId, out var stream) ? $"Unknown audio stream '{create.StreamId}'."
                    : !translationLanguages.Contains(create.Language.Split('-')[0].ToLowerInvariant()) ? $"Language '{create.Language}' is not supported."
                    : null;
                if (failure is null)
                {
                    stream!.Translations[create.TranslationStreamId] = create.Language;
                }

                yield return new VoiceResponse
                {
                    CreateTranslationStreamResponse = failure is null
                        ? new CreateTranslationStreamResponse { Success = new CreateTranslationStreamResponse.Types.Success() }
                        : new CreateTranslationStreamResponse { Failure = new CreateTranslationStreamResponse.Types.Failure { ErrorMessage = failure } }
                };
                break;
            }

            case VoiceRequest.RequestOneofCase.FinishTranslationStreamRequest:
                if (audioStreams.TryGetValue(request.FinishTranslationStreamRequest.StreamId, out var translated))
                {
                    translated.Translations.Remove(request.FinishTranslationStreamRequest.TranslationStreamId);
                }

                break;

            case VoiceRequest.RequestOneofCase.SupportedAudioFormatsRequest:
                yield return new VoiceResponse
                {
                    SupportedAudioFormatsResponse = new SupportedAudioFormatsResponse
                    {
                        AudioFormats =
                        {
                            new[] { 16000u, 48000u }.Select(rate => new AudioFormat
                            {
                                Raw = new CreateAudioStreamRequestRawStream
                                {
                                    Codec = "pcm",
                                    SampleRate = rate,
                                    Endianness = CreateAudioStreamRequestRawStream.Types.Endianness.LittleEndian,
                                    Planarity = CreateAudioStreamRequestRawStream.Types.Planarity.Monoplanar,
                                    SampleFormat = CreateAudioStreamRequestRawStream.Types.SampleFormat.Pcms16L
                                }
                            })
                        }
                    }
                };
                break;

            case VoiceRequest.RequestOneofCase.SupportedTranscriptionLanguagesRequest:
                yield return new VoiceResponse
                {
                    SupportedTranscriptionLanguagesResponse = new SupportedTranscriptionLanguagesResponse
                    {
                        LanguageSupportInformation =
                        {
                            transcriptionLanguages.Select(l => new TranscriptionLanguageSupportInformation { Language = l, EnabledForSession = true })
                        }
                    }
                };
                break;

            case VoiceRequest.RequestOneofCase.SupportedTranslationLanguagesRequest:
                yield return new VoiceResponse
                {
                    SupportedTranslationLanguagesResponse = new SupportedTranslationLanguagesResponse
                    {
                        LanguageSupportInformation =
                        {
                            translationLanguages.Select(l => new TranslationLanguageSupportInformation { Language = l })
                        }
                    }
                };
                break;

            // Keep-alive and the rest need no answer.
        }
    }

    // The transcript of the audio received so far, and its translation for each open translation stream.
    private static IEnumerable<VoiceResponse> Results(AudioStream stream, bool concluded)
    {
        var text = $"received {stream.Bytes} bytes in {stream.Frames} frames";
        var end = Duration.FromTimeSpan(TimeSpan.FromSeconds((double)stream.Bytes / (stream.SampleRate * stream.BytesPerSample)));
        var start = Duration.FromTimeSpan(TimeSpan.Zero);

        yield return new VoiceResponse
        {
            ObtainTranscriptionStreamDataResponse = new ObtainTranscriptionStreamDataResponse
            {
                TentativeMode = concluded
                    ? ObtainTranscriptionStreamDataResponse.Types.TentativeMode.Concluded
                    : ObtainTranscriptionStreamDataResponse.Types.TentativeMode.Tentative,
                StartTime = start,
                EndTime = end,
                Chunks = { new ObtainTranscriptionStreamDataResponse.Types.Chunk { Text = text, StartTime = start, EndTime = end } }
            }
        };

        foreach (var language in stream.Translations.Values)
        {
            yield return new VoiceResponse
            {
                ObtainTranslationStreamDataResponse = new ObtainTranslationStreamDataResponse
                {
                    TentativeMode = concluded
                        ? ObtainTranslationStreamDataResponse.Types.TentativeMode.Concluded
                        : ObtainTranslationStreamDataResponse.Types.TentativeMode.Tentative,
                    StartTime = start,
                    EndTime = end,
                    Chunks = { new ObtainTranslationStreamDataResponse.Types.Chunk { Text = $"[{language.ToUpperInvariant()}] {text}" } }
                }
            };
        }
    }

    private static int BytesPerSample(CreateAudioStreamRequestRawStream.Types.SampleFormat? format) => format switch
    {
        CreateAudioStreamRequestRawStream.Types.SampleFormat.Pcms8 => 1,
        CreateAudioStreamRequestRawStream.Types.SampleFormat.Pcms16L or CreateAudioStreamRequestRawStream.Types.SampleFormat.Pcms16H => 2,
        CreateAudioStreamRequestRawStream.Types.SampleFormat.Pcmf32L or CreateAudioStreamRequestRawStream.Types.SampleFormat.Pcmf32H => 4,
        CreateAudioStreamRequestRawStream.Types.SampleFormat.Pcmf64L => 8,
        _ => 0
    };

    private sealed class AudioStream(uint sampleRate, int bytesPerSample)
    {
        public uint SampleRate { get; } = sampleRate;
        public int BytesPerSample { get; } = bytesPerSample;
        public long Bytes { get; set; }
        public int Frames { get; set; }
        public Dictionary<string, string> Translations { get; } = new();
    }
}

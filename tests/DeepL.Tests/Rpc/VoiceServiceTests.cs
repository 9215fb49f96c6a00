using System;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Models.Voice;
using DeepL.Models.Voice.Builders;
using DeepL.Rpc.Voice;
using DeepL.Rpc.Voice.Grpc;
using DeepL.StandIn;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Routing;
using Xunit;

namespace DeepL.Tests.Rpc;

public class VoiceServiceTests
{
    // The voice service as the container makes it, on the stand-in's voice route.
    internal static VoiceService Create(GrpcPlumbing plumbing)
    {
        var logger = NullLogger.Instance;
        return new VoiceService
        {
            VoiceGrpcClient = new VoiceGrpcClient(new VoiceRouteConfiguration(plumbing.Settings), plumbing.Context)
            {
                VoiceDuplexStreamFactory = call => new VoiceDuplexStream(call, logger),
                MetadataProvider = plumbing.MetadataProvider,
                Logger = logger
            },
            VoiceSessionFactory = (id, duplexStream, informationStream) => new VoiceSession(id, duplexStream, informationStream),
            VoiceTranscriptionSessionFactory = stream => new VoiceTranscriptionSession(stream),
            VoiceTranslationSessionFactory = stream => new VoiceTranslationSession(stream) { Logger = logger },
            VoiceAudioInputSessionFactory = stream => new VoiceAudioInputSession(stream) { Logger = logger }
        };
    }

    [Fact]
    public async Task StreamedAudioFramesComeBackTranscribedAndTranslated()
    {
        await using var server = StandInServer.Start();
        var voiceService = Create(new GrpcPlumbing(server));
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        var cancellationToken = timeout.Token;

        var session = await voiceService.CreateSessionAsync(cancellationToken);
        var audio = await voiceService.CreateAudioInputSessionAsync(session, cancellationToken,
            CultureInfo.GetCultureInfo("en"), sampleRate: 16000, VoiceSampleFormat.Pcm16LowByteFirst);
        var transcription = voiceService.CreateTranscriptionSession(session);
        var translation = await voiceService.CreateTranslationSessionAsync(session, audio.AudioStreamId,
            CultureInfo.GetCultureInfo("de"), cancellationToken);
        var concludedTranscript = transcription.ObserveTranscriptionChunks.FirstAsync(chunk => chunk.IsConcluded)
            .ToTask(cancellationToken);
        var concludedTranslation = translation.ObserveTranslationChunks.FirstAsync(chunk => chunk.IsConcluded)
            .ToTask(cancellationToken);

        var frame = new byte[3200]; // 100 ms of 16 kHz 16 bit mono
        for (var i = 0; i < 3; i++)
        {
            await audio.SupplyAudioDataAsync(frame, 0, frame.Length, cancellationToken);
        }

        await audio.EndAsync(cancellationToken);

        var transcript = await concludedTranscript;
        Assert.Equal("received 9600 bytes in 3 frames", transcript.TranscriptionChunks.Single().Text);
        Assert.Equal(TimeSpan.FromMilliseconds(300), transcript.EndTime);
        Assert.Equal("[DE] received 9600 bytes in 3 frames", (await concludedTranslation).TranslationChunks.Single().Text);

        await translation.EndAsync(cancellationToken);
        transcription.End();
        await voiceService.RemoveSessionAsync(session, cancellationToken);
    }
}

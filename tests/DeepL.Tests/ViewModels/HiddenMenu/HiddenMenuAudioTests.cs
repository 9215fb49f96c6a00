using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using DeepL.Models.Oidc;
using DeepL.Models.Voice;
using DeepL.Models.Voice.AudioTranslation;
using DeepL.Models.Voice.Builders;
using DeepL.Rpc.Voice;
using DeepL.Rpc.Voice.Grpc;
using DeepL.StandIn;
using DeepL.Tests.Rpc;
using DeepL.Utilities.Audio;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.HiddenMenu.Audio;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.Routing;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels.HiddenMenu;

public class HiddenMenuAudioTests
{
    // The microphone (NAudio capture in the program, which cannot run here): hands over the frames the test speaks.
    private sealed class Microphone : IAudioService, IAudioCapture, IAudioDevice
    {
        private readonly Subject<Unit> received = new();
        private readonly ConcurrentQueue<byte[]> frames = new();
        /// <summary>
        /// Continuations run asynchronously, so the awaiting test does not go on inline inside
        /// StartCapture.
        /// </summary>
        public TaskCompletionSource Started { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);
        public bool Stopped { get; private set; }
        public IEnumerable<IAudioDevice> AudioDevices => [this];
        public IAudioDevice DefaultAudioDevice => this;
        public string Name => "Microphone";
        public IObservable<Unit> ObserveAudioDataReceivedSignals => received;
        /// <summary>
        /// Throws, so the path under test must never read capture metrics.
        /// </summary>
        public IAudioCaptureMetrics CaptureMetrics => throw new NotSupportedException();

        /// <summary>
        /// Every capture request returns this object, whatever rate, depth or device is asked for.
        /// </summary>
        public IAudioCapture CreateAudioCapture(IAudioService.AudioCaptureType audioCaptureType, int sampleRate = 16000, int bitDepth = 16,
            TimeSpan? bufferTime = null, IAudioDevice? audioDevice = null, string? filePathIfCapturesToFile = null) => this;

        /// <summary>
        /// SetResult throws on a second start, so capture must start only once per test.
        /// </summary>
        public void StartCapture() => Started.SetResult();
        public void StopCapture() => Stopped = true;

        public void Speak(byte[] frame)
        {
            frames.Enqueue(frame);
            received.OnNext(Unit.Default);
        }

        public int ReadAudioData(byte[] data, int index, int length)
        {
            // A read with no frame queued throws, so reads are expected only after a Speak.
            frames.TryDequeue(out var frame);
            frame!.CopyTo(data, index);
            return frame.Length;
        }

        public void Dispose() { }
    }

    // The voice service, watched so that the test keeps the server up until the tab's stop (run in the background in the
    // program) has removed the voice session.
    public class Watched : DispatchProxy
    {
        private readonly TaskCompletionSource removed = new(TaskCreationOptions.RunContinuationsAsynchronously);
        private IVoiceService service = null!;
        public Task SessionRemoved => removed.Task;

        public static IVoiceService Of(IVoiceService service, out Watched watched)
        {
            // The created proxy is a Watched, so the cast holds; the service is set afterwards
            // because Create takes no arguments.
            var proxy = Create<IVoiceService, Watched>();
            watched = (Watched)proxy;
            watched.service = service;
            return proxy;
        }

        protected override object? Invoke(MethodInfo? method, object?[]? args)
        {
            var result = method!.Invoke(service, args);
            if (method.Name == nameof(IVoiceService.RemoveSessionAsync))
            {
                ((Task)result!).ContinueWith(_ => removed.SetResult(), TaskScheduler.Default);
            }

            return result;
        }
    }

    // The voice service as the container makes it, on the stand-in's voice route.
    private static VoiceService CreateVoiceService(GrpcPlumbing plumbing)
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
    public async Task TheAudioTabStreamsToTheVoiceServerAndShowsItsTranscriptAndTranslation()
    {
        await using var server = StandInServer.Start();
        var plumbing = new GrpcPlumbing(server);
        var logger = NullLogger.Instance;
        var texts = new CurrentTextsViewModel();
        var microphone = new Microphone();
        var voiceService = Watched.Of(CreateVoiceService(plumbing), out var watched);
        var messageBoxes = CallRecorder.Create<IDisplayMessageBox>();
        using var audioTab = new HiddenMenuAudioViewModel(texts, microphone, new Cultures(logger, texts), new MessageBoxButtonInfoFactory(texts),
            messageBoxes, request => new AudioTranslation(request)
            {
                VoiceService = voiceService, AudioService = microphone, HaveBackgroundScheduler = new ImmediateSchedulers()
            },
            new CurrentUserFeatures(logger, new CurrentUser(new UserFeaturesOverride(), new ServerInformation(plumbing.Settings), logger)),
            new ImmediateSchedulers(), logger);
        audioTab.SelectedTargetLanguage = CultureInfo.GetCultureInfo("de");
        // Waits for the first emission that is exactly one part with the expected text; the 20 s
        // bound makes a hang fail the test.
        Task Shows<T>(IObservable<IList<T>> parts, Func<T, string> text, string expected) =>
            parts.FirstAsync(shown => shown.Select(text).SequenceEqual([expected])).ToTask().WaitAsync(TimeSpan.FromSeconds(20));

        audioTab.StartRecordingCommand.Execute(null);
        await microphone.Started.Task.WaitAsync(TimeSpan.FromSeconds(20));
        foreach (var frames in new[] { 1, 2 })
        {
            // Subscribed before Speak so an answer arriving right after the frame is not missed.
            // Counts add up over the session: round 1 expects 3200 bytes in 1 frame, round 2 6400
            // bytes in 2 frames.
            var transcript = Shows(audioTab.ObserveTranscription, part => part.Text, $"received {frames * 3200} bytes in {frames} frames");
            // The translation follows the German target set above.
            var translation = Shows(audioTab.ObserveTranslation, part => part.Text, $"[DE] received {frames * 3200} bytes in {frames} frames");
            microphone.Speak(new byte[3200]); // 100 ms of 16 kHz 16 bit mono
            await Task.WhenAll(transcript, translation);
        }

        Assert.True(audioTab.IsRecording);
        audioTab.StopRecordingCommand.Execute(null);
        Assert.False(audioTab.IsRecording);
        Assert.True(microphone.Stopped);
        // No error box came up during the whole run.
        Assert.Empty(CallRecorder.Of(messageBoxes).CallsOf(nameof(IDisplayMessageBox.ShowDialog)));
        // The stop removes the session in the background; waiting here keeps the server, disposed
        // at the end of the method, up until that removal finishes.
        await watched.SessionRemoved.WaitAsync(TimeSpan.FromSeconds(20));
    }
}

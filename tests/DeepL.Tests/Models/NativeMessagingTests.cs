using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading.Tasks;
using DeepL.Models.NativeMessaging;
using DeepL.Models.NativeMessaging.Processors;
using DeepL.Models.Translator;
using DeepL.Utilities;
using DeepL.Utilities.BrExt;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.ViewModels.Translator.NativeMessaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DeepL.Tests.Models;

public class NativeMessagingTests
{
    [Fact]
    public async Task TheHostsHandshakeIsAnsweredAndItsTranslateMessageReachesTheTranslator()
    {
        var logger = NullLogger.Instance;
        // These are real schedulers, so messages are handled on other threads; hence every wait
        // below has a time limit.
        var schedulers = new AppIndependentSchedulersOwner();
        using var communication = new NativeMessagingCommunication(schedulers,
            (pipe, cancellationToken, receiver) => new NativeMessagingConnection(pipe, cancellationToken, receiver) { HaveBackgroundScheduler = schedulers, Logger = logger },
            logger);
        var textTranslator = CallRecorder.Create<ITextTranslatorViewModel>(); // the Translator tab is another job (its own tests)
        using var listener = new NativeMessagingConnectionListener(communication,
            [
                new HandshakeNativeMessageProcessor(new NativeMessagingConnectionSender(communication, logger, new DateTimeOffsetSource(), new FakeAppInfo("3.4.5"))),
                new TranslateNativeMessageProcessor(logger, textTranslator),
            ],
            logger, new NativeMessageReceivedStatisticSender(new EventAggregator()));

        // The native messaging host the browser starts: one JSON message per line.
        await using var host = new NamedPipeClientStream(".", "DeepL-Windows-NmHost", PipeDirection.InOut, PipeOptions.Asynchronous);
        // The listener serves this pipe name. If it does not, the connect fails after 10000 ms
        // instead of hanging.
        await host.ConnectAsync(10000);
        // UTF8Encoding(false) writes no byte order mark, so the first message starts with its
        // JSON.
        using var reader = new StreamReader(host, new UTF8Encoding(false));
        // Without AutoFlush each line would stay in the buffer and never reach the listener.
        await using var writer = new StreamWriter(host, new UTF8Encoding(false)) { AutoFlush = true };

        await writer.WriteLineAsync("""{"type":"handshake","browser":"chrome","browserVersion":"126.0"}""");
        // The answer line is a JSON string holding the JSON object, so it is parsed twice. The
        // 10-second limit keeps a missing answer from hanging the test.
        var answer = JObject.Parse(JsonConvert.DeserializeObject<string>((await reader.ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(10)))!)!);
        await writer.WriteLineAsync("""{"type":"translate","browser":"chrome","text":"Wie spät ist es?"}""");
        // The call arrives on another thread. NextCallAsync also returns a call already made, so
        // it does not matter which comes first.
        var translate = await CallRecorder.Of(textTranslator).NextCallAsync(nameof(ITextTranslatorViewModel.Translate));

        Assert.Equal("handshake", answer.Value<string>("type"));
        Assert.Equal("3.4.5", answer.Value<string>("appVersion"));
        Assert.Equal("Wie spät ist es?", ((TextTranslatorRequest)translate[0]!).SourceText);
        // The second argument tells the translator where the request came from.
        Assert.Equal(TranslateRequestSource.BrowserExtension, translate[1]);
    }
}

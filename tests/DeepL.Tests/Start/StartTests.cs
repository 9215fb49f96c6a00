using System;
using System.IO;
using System.Net.Http;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Models.Messages;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Oidc.OidcScheme;
using DeepL.Rpc.Http;
using DeepL.Rpc.Oidc.Browser;
using DeepL.StandIn;
using DeepL.Tests.Rpc;
using DeepL.Tests.ViewModels.Browser;
using DeepL.Utilities.Constants;
using DeepL.Utilities.Events;
using DeepL.Utilities.Ipc;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Process;
using DeepL.Utilities.Program;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Browser;
using DeepL.ViewModels.Installer;
using DeepL.ViewModels.MainWindow;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Messages;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using DeepL.Views;
using Newtonsoft.Json;
using Xunit;

namespace DeepL.Tests.Start;

// The start's own decisions (Program.Main) and what the running instance does with another instance's arguments,
// below the container and App (WPF): the pipe listener, MainWindowViewModelContext and the tabs joined as
// the container joins them.
public sealed class StartTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new class instance for every test, so each test gets its own temp folder and
    /// Dispose deletes only that one.
    /// </summary>
    private readonly string folder = Directory.CreateTempSubdirectory("deepl-start-").FullName;

    [Fact]
    public async Task OnRemovalClosesTheRunningInstanceThenRemovesTheApp()
    {
        string[] arguments = [CliFlags.OnRemovalCliFlag];
        // Main itself is not run here. The assertion only ties the flag to the removal path that
        // AppRemovalContext carries out.
        Assert.True(new ProgramArguments(arguments).IsUninstall); // Main takes the removal path
        // A fresh id on every run keeps the pipe name apart from a real running instance and from
        // tests running in parallel.
        var instanceId = "deepl-start-" + Guid.NewGuid().ToString("N");
        // Listen is already listening when it returns, so the close message sent by Run has a
        // receiver.
        var (runningInstance, received) = Listen(instanceId);
        using var listener = runningInstance;
        var installer = CallRecorder.Create<IInstaller>();

        new AppRemovalContext(installer, null!, id => new IpcPipeConfig(id), config => new IpcPipeFactory(config),
            pipes => new IpcFacade(pipes, new IpcReaderWriterFactory(), NullLogger.Instance), args => new InterProcessCallMessage(args),
            NullLogger.Instance).Run(instanceId);

        // The running instance must be told to close before the app is removed.
        Assert.IsType<CloseApp>((await received).ToMessage());
        // OnRemoval must run exactly once.
        Assert.Single(CallRecorder.Of(installer).CallsOf(nameof(IInstaller.OnRemoval)));
    }

    [Fact]
    public async Task ASecondInstanceHandsItsArgumentsToTheRunningInstance()
    {
        var program = new Program();
        var (runningInstance, received) = Listen(program.ApplicationInstanceId);
        using var listener = runningInstance;
        // Holding the named mutex under the program's instance id makes this Main call see an
        // instance already running, so it hands its arguments over instead of starting the app.
        using var runningInstancesMutex = new Mutex(false, program.ApplicationInstanceId);
        var messageFile = Path.Combine(Path.GetTempPath(), $"nm-{Guid.NewGuid():N}.json"); // as the native-messaging host writes it
        System.IO.File.WriteAllText(messageFile, "{\"type\":\"translate\"}");
        // A path with spaces, quotes and a non-ASCII letter checks that the arguments cross the
        // pipe unchanged.
        string[] arguments = [$"--message={Path.GetFileName(messageFile)}", @"C:\Users\Zoë\My Documents\Bericht ""final"".docx"];

        Program.Main(arguments);

        var call = await received;
        Assert.Equal(arguments, call.Arguments);
        Assert.Equal("{\"type\":\"translate\"}", Assert.IsType<NmHostMessage>(call.ToMessage()).Content); // the file is still there
    }

    [Fact]
    public void ASecondStartWithoutArgumentsShowsTheRunningInstancesWindow()
    {
        var events = new EventAggregator();
        var window = new FakeMainWindow();
        using var context = Context(events, new OidcSchemeCallDelegation());
        // The window manager is set after the context is created, so the context has to read it
        // when a message arrives, not when it is built.
        context.DisplayMainWindow = window.Manager; // as the container sets it

        // The running instance's listener publishes the (empty) arguments of the second start.
        events.Publish(new InterProcessCallMessage([]));

        // Empty arguments only bring the window forward, on the translator page.
        Assert.Equal([MainWindowPage.Translator], window.Pages);
    }

    [Fact]
    public void AFileGivenOnTheCommandLineIsImported()
    {
        var document = File("report.docx");
        var arguments = new ProgramArguments([document]);
        // The file exists (File wrote it), which is what makes the name valid.
        Assert.True(arguments.IsFileNameValid);

        // App.InitializeProgram publishes the file once the main window is shown.
        ImportAfter(tabs => tabs.Events.Publish(new TranslateFile([arguments.FileName], true)), document);
    }

    [Fact]
    public async Task AnotherInstancesDeepLAddressCompletesTheSignInInTheSystemBrowser()
    {
        await using var server = StandInServer.Start();
        var settings = JsonConvert.DeserializeObject<SettingsDto>(server.CreateSettingsJson())!;
        var delegation = new OidcSchemeCallDelegation();
        var systemBrowser = new SystemBrowser();
        // Sign-out is not part of this test, so a throwing HttpClientBuilder makes any use of it
        // fail loudly.
        var (oidcService, _, _, _, _) = OidcServiceTests.Create(settings, new TempAppSpecificPaths(folder), null,
            client => new ExternalBrowserStrategy(client, delegation, new ServerInformation(settings), new NoDeveloperOptions(),
                NullLogger.Instance, systemBrowser)
            {
                HttpClientBuilder = new Lazy<IHttpClientBuilder>(() => throw new NotSupportedException("no sign-out here")),
                AuthorizationUrlBuilder = new AuthorizationUrlBuilder(new FakeCultureInfo())
            });
        var events = new EventAggregator();
        using var context = Context(events, delegation);

        // This is not awaited yet. The sign-in stays pending until the redirect comes back through
        // the published pipe message.
        var signIn = oidcService.AuthorizeAsync(new AuthorizationInfo(AuthorizationMode.Login), useExternalBrowser: true);
        // The OS starts another instance with the address the browser was sent back to; its listener publishes it.
        events.Publish(new InterProcessCallMessage([await systemBrowser.Redirect]));
        // The 20 s limit turns a lost redirect into a failure instead of a hang.
        var result = await signIn.WaitAsync(TimeSpan.FromSeconds(20));

        Assert.Equal(AuthorizationError.None, result.Error);
        Assert.Equal(StandInServer.UserName, result.UserEmail);
    }

    public void Dispose() => Directory.Delete(folder, true);

    private string File(string name)
    {
        var path = Path.Combine(folder, name);
        System.IO.File.WriteAllText(path, "content");
        return path;
    }

    // The running instance's pipe server as the container creates it for App, named by the program's instance id.
    private static (IpcListener, Task<InterProcessCallMessage>) Listen(string instanceId)
    {
        var events = new EventAggregator();
        var listener = new IpcListener(
            new IpcFacade(new IpcPipeFactory(new IpcPipeConfig(instanceId)), new IpcReaderWriterFactory(), NullLogger.Instance),
            new AppIndependentSchedulersOwner(), new Lazy<IHaveMainScheduler>(() => new ImmediateSchedulers()), events);
        // The subscription is made before StartListening, so a message arriving at once is not
        // missed. FirstAsync completes on the first call, and after 20 s the task faults.
        var received = events.Observe<InterProcessCallMessage>().FirstAsync().Timeout(TimeSpan.FromSeconds(20)).ToTask();
        listener.StartListening();
        return (listener, received);
    }

    // MainWindowViewModelContext as the container creates it; what it only holds (the tab switch, the screen-capture
    // listener, the translator) is not used here.
    private static MainWindowViewModelContext Context(EventAggregator events, IOidcSchemeCallDelegation delegation) =>
        new(delegation, new OidcSchemeDataFactory(data => new OidcSchemeData(data), error => new OidcSchemeErrorData(error), NullLogger.Instance),
            events, events, NullLogger.Instance, null!, null!, null!, null!, null!, null!, null!);

    // A signed-in user's document reaches the document page once the page has loaded.
    private static void ImportAfter(Action<Tabs> publish, string document)
    {
        var tabs = new Tabs(DocTransTabTests.signedInUser);
        using var context = Context(tabs.Events, new OidcSchemeCallDelegation());

        publish(tabs);
        // The file is published while the page is still loading; it must be held back and handed
        // over only once the page reports LoadedOk.
        tabs.DocTrans.BrowserStatus = BrowserStatus.LoadedOk;

        // Exactly one file input carries exactly the one document.
        Assert.Equal([document], Assert.Single(tabs.DocTransPage.FileInputs).Files);
    }

    // The system browser: it opens the sign-in page, follows the redirects (authorize, the redirect page) and stops at
    // the app's deepl:// address.
    private sealed class SystemBrowser : IProcessHelper
    {
        /// <summary>
        /// SetResult runs inside OpenExternalWebsite. Without asynchronous continuations, the
        /// awaiting test would resume on that call's stack.
        /// </summary>
        private readonly TaskCompletionSource<string> redirect = new(TaskCreationOptions.RunContinuationsAsynchronously);

        /// <summary>
        /// A sign-in that never opens the browser fails after 20 s.
        /// </summary>
        public Task<string> Redirect => redirect.Task.WaitAsync(TimeSpan.FromSeconds(20));

        public bool OpenExternalWebsite(Uri uri)
        {
            // Redirects are followed by hand so that each Location is seen. Only plain http
            // addresses are requested; any other scheme, such as the app's address, ends the loop
            // without a request.
            using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            while (uri.Scheme == Uri.UriSchemeHttp)
            {
                using var response = http.Send(new HttpRequestMessage(HttpMethod.Get, uri));
                uri = response.Headers.Location!;
            }

            redirect.SetResult(uri.OriginalString);
            return true;
        }

        /// <summary>
        /// Sign-in only opens a website. The other calls throw, so any use of them shows up as a
        /// failure.
        /// </summary>
        public bool OpenFolder(string directory) => throw new NotSupportedException();
        public bool OpenFolderOfFile(string filename) => throw new NotSupportedException();
        public bool OpenFile(string file) => throw new NotSupportedException();
        public bool Open(string destination) => throw new NotSupportedException();
    }
}

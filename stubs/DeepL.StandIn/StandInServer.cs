// Stand-in server (not the real service): one local ASP.NET Core server on 127.0.0.1 for every server the program
// talks to. HTTP/1.1 on Port (one-shot REST API, OIDC, the /stand-in/ test calls) and, since Kestrel speaks HTTP/2
// without TLS only on an endpoint that speaks nothing else, gRPC on GrpcPort (account, statistics, voice, A/B).
// Start(0) picks two free ports. Tests start it in-process; Program.Main starts it from the command line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace DeepL.StandIn;

public sealed class StandInServer : IAsyncDisposable
{
    private readonly WebApplication app;
    private readonly StandInState state;

    public int Port { get; }
    public int GrpcPort { get; }

    // REST, OIDC and test calls: http://127.0.0.1:Port/
    public Uri BaseAddress => new($"http://127.0.0.1:{Port}/");

    // gRPC (h2c): http://127.0.0.1:GrpcPort/
    public Uri GrpcAddress => new($"http://127.0.0.1:{GrpcPort}/");

    // The sign-in the stand-in accepts (password grant).
    public const string UserName = SignIn.BuiltInUser;
    public const string Password = SignIn.BuiltInPassword;

    private StandInServer(WebApplication app, StandInState state, int port, int grpcPort)
    {
        this.app = app;
        this.state = state;
        Port = port;
        GrpcPort = grpcPort;
    }

    // Port 0: two free ports; otherwise port for HTTP/1.1 and port + 1 for gRPC. quota: characters the one-shot API
    // translates or improves in this run before it answers 456 (null: no quota).
    public static StandInServer Start(int port = 0, long? quota = null, bool log = false)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        if (log)
        {
            builder.Logging.AddSimpleConsole();
        }

        ListenOptions? http1 = null, http2 = null;
        builder.WebHost.ConfigureKestrel(kestrel =>
        {
            kestrel.Listen(IPAddress.Loopback, port, listen => (http1 = listen).Protocols = HttpProtocols.Http1);
            kestrel.Listen(IPAddress.Loopback, port == 0 ? 0 : port + 1, listen => (http2 = listen).Protocols = HttpProtocols.Http2);
        });

        var state = new StandInState(quota);
        builder.Services.AddSingleton(state);
        builder.Services.AddSingleton<AccountGrpcService>();
        builder.Services.AddSingleton<StatisticsGrpcService>();
        builder.Services.AddSingleton<VoiceGrpcService>();
        builder.Services.AddSingleton<AbExperimentationGrpcService>();
        builder.Services.AddGrpc();

        var app = builder.Build();
        OneShotApi.Map(app, state);
        new SignIn(state).Map(app);
        StandInServer? server = null;
        TestCalls.Map(app, state, () => server!.CreateSettingsJson());
        app.MapGrpcService<AccountGrpcService>();
        app.MapGrpcService<StatisticsGrpcService>();
        app.MapGrpcService<VoiceGrpcService>();
        app.MapGrpcService<AbExperimentationGrpcService>();

        app.StartAsync().GetAwaiter().GetResult();
        // Kestrel writes the bound port back into the endpoint (port 0).
        server = new StandInServer(app, state, http1!.IPEndPoint!.Port, http2!.IPEndPoint!.Port);
        return server;
    }

    // The account plan GetUserFeatures answers for the signed-in user ("free" until set; "pro" for paid features).
    public string Plan
    {
        get => state.Plan;
        set => state.Plan = value;
    }

    // A new character quota for the one-shot API, counted from now (null: none).
    public void SetQuota(long? characters) => state.SetQuota(characters);

    // The next count translate/write requests answer with this HTTP status (e.g. 429, 451, 500).
    public void FailNext(int status, int count = 1) => state.FailNext(status, count);

    // The statistics pushed so far, each as protobuf JSON (WindowsStatistic).
    public IReadOnlyList<string> ReceivedStatistics => state.Statistics;

    // The translate/write requests received so far.
    public IReadOnlyList<ReceivedRequest> ReceivedRequests => state.Requests;

    // The sign-in sessions (sid) that end-session has ended so far.
    public IReadOnlyList<string> EndedSessions => state.EndedSessions;

    // The A/B experiments served to every installation (null: the default one).
    public void SetExperiments(IEnumerable<ServedExperiment>? experiments) => state.SetExperiments(experiments);

    public void Reset() => state.Reset();

    // An environment file (the hidden menu's *.settings.json) pointing every route at this server.
    public string CreateSettingsJson() => CreateSettingsJson(BaseAddress, GrpcAddress);

    internal static string CreateSettingsJson(Uri rest, Uri grpc)
    {
        var restBase = rest.ToString().TrimEnd('/');
        var grpcBase = grpc.ToString().TrimEnd('/');
        var settings = new Dictionary<string, object>
        {
            ["Server"] = "local",
            ["Address"] = restBase,
            ["AddressFull"] = "",
            ["WriteAddressFull"] = "",
            ["DocTransAddressFull"] = "",
            ["OidcDiscoveryRoute"] = restBase + SignIn.DiscoveryPath,
            ["OidcRedirectRoute"] = restBase + "/redirect",
            ["AccountServiceRoute"] = grpcBase,
            ["ItaOneShotRoute"] = restBase + "/free",
            ["ItaOneShotProRoute"] = restBase + "/pro",
            ["RegionalizedOneShotRoute"] = restBase + "/{tier}-{cell}",
            ["VoiceRoute"] = grpcBase,
            ["StatisticsRoute"] = grpcBase,
            ["ABExperimentationRoute"] = grpcBase,
            ["ABExperimentationExplicitCertificates"] = false,
            ["GlossaryRoute"] = restBase,
            ["TelemetryRoute"] = grpcBase,
            ["SupportRoute"] = restBase,
            ["SentryDSN"] = "",
            ["SentryEnvironment"] = "LOCAL",
            ["TextTranslationRoute"] = restBase,
            ["TextTranslationProRoute"] = restBase,
            ["SavedTranslationsRoute"] = restBase,
            ["DocTransRoute"] = restBase,
            ["DocTransProRoute"] = restBase,
            ["WriteRoute"] = restBase,
            ["WriteProRoute"] = restBase,
            ["Version"] = 1,
            ["Color"] = "#2E7D32"
        };
        return JsonSerializer.Serialize(settings, new JsonSerializerOptions { WriteIndented = true });
    }

    public Task WaitForShutdownAsync() => app.WaitForShutdownAsync();

    public async ValueTask DisposeAsync()
    {
        await app.StopAsync();
        await app.DisposeAsync();
    }
}

using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using DeepL.Models.App;
using DeepL.Models.Configuration;
using DeepL.Models.Configuration.Types;
using DeepL.Models.FeatureGates;
using DeepL.Models.Localization;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Proxy;
using DeepL.Models.Redact;
using DeepL.Models.RequestHeader;
using DeepL.Models.Routing;
using DeepL.Models.Tooling;
using DeepL.Models.Tooling.Features;
using DeepL.Models.Write;
using DeepL.Rpc.Http;
using DeepL.Rpc.Interceptors;
using DeepL.Rpc.Ita.OneShot;
using DeepL.StandIn;
using DeepL.Utilities;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Program;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using MrMeeseeks.ResXToViewModelGenerator;
using Newtonsoft.Json;
using Xunit;

namespace DeepL.Tests.Rpc;

public sealed class InteractiveTextClientTests : IAsyncLifetime
{
    /// <summary>
    /// Assigned in InitializeAsync before any test body runs. The null-forgiving value only
    /// satisfies the nullable check until then.
    /// </summary>
    private StandInServer server = null!;

    // Statsig is not reachable here: every gate is off, as with the Statsig stand-in.
    private sealed class GatesOff : IFeatureGatesManager
    {
        public bool IsOn(FeatureGate featureGate) => false;
    }

    // Renewing a token needs a signed-in user; these tests run anonymously.
    private sealed class NoSignIn : IOidcService
    {
        /// <summary>
        /// Any sign-in, renewal or logout call throws. A test that unexpectedly needs one fails
        /// instead of quietly going on.
        /// </summary>
        public Task<AuthorizationResult> AuthorizeAsync(AuthorizationInfo authorizationInfo, bool useExternalBrowser = false, System.Threading.CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<AuthorizationResult> LoginAsync(string username, System.Security.SecureString password, System.Threading.CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<RenewResult> RenewAsync(AccessToken currentAccessToken, RefreshToken refreshToken, System.Threading.CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<LogoutResult> LogoutAsync(RefreshToken refreshToken, bool useExternalBrowser = false, System.Threading.CancellationToken cancellationToken = default) => throw new NotSupportedException();
        /// <summary>
        /// Without a token there is no token data, so both lookups give null.
        /// </summary>
        public string? GetRefreshTokenData(RefreshToken refreshToken, string type) => null;
        public string? GetAccessTokenData(AccessToken accessToken, string type) => null;
    }

    // The inactive-subscription dialog (window) of a user with an active subscription.
    private sealed class NoWarning : IInactiveSubscriptionWarningPresenter
    {
        /// <summary>
        /// Throws if the checker ever decides to show the warning, which fails the test.
        /// </summary>
        public Task<InactiveSubscriptionWarningAnswer> ShowWarningAsync() => throw new NotSupportedException();
    }

    public Task InitializeAsync()
    {
        // xUnit creates a new class instance per test. Each test therefore gets its own server and
        // port.
        server = StandInServer.Start();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Stops the server started for this test instance.
    /// </summary>
    public async Task DisposeAsync() => await server.DisposeAsync();

    [Fact]
    public async Task WithTheProxyPreferenceActiveRequestsGoThroughTheProxy()
    {
        // The service's host does not resolve; only the proxy (the stand-in, which takes absolute-form requests) reaches it.
        var client = CreateClient(settings => settings with { ItaOneShotRoute = "http://oneshot.invalid/free" },
            "--config:proxy.active=true", "--config:proxy.host=127.0.0.1", $"--config:proxy.port={server.Port}");

        // The .invalid host never resolves, so a direct request would fail. A reply can only come
        // by way of the proxy on the server's port.
        var result = await client.TranslateAsync(new TextTranslationRequest("Hello", CultureInfos.German));

        // The expected text is what the server returns for German: the bracketed code, then the
        // source text.
        Assert.Equal("[DE] Hello", result.TargetText);
    }

    // InteractiveTextClient as the container joins it (src/DeepL.DI), on the settings of the stand-in's environment file.
    // programArguments: the command line's --config: settings (e.g. the proxy preference).
    private InteractiveTextClient CreateClient(Func<SettingsDto, SettingsDto>? changeSettings = null, params string[] programArguments)
    {
        // The settings are parsed from the server's own JSON, so every route points at this run's
        // port.
        var settings = JsonConvert.DeserializeObject<SettingsDto>(server.CreateSettingsJson())!;
        // The with-expression in changeSettings gives a changed copy. A null changeSettings keeps
        // the parsed settings as they are.
        settings = changeSettings?.Invoke(settings) ?? settings;
        var logger = NullLogger.Instance;
        var app = new FakeAppInfo(instanceId: Guid.Parse("6f1c3a52-8d1e-4a5b-9c4e-2b7d0e9f1a33"));
        var serverInformation = new ServerInformation(settings);
        var currentUser = new CurrentUser(new UserFeaturesOverride(), serverInformation, logger);
        var currentUserFeatures = new CurrentUserFeatures(logger, currentUser);
        // CurrentIdentity over NoSignIn: nobody is signed in, and any renewal attempt would throw.
        var currentIdentity = new CurrentIdentity(new DateTimeOffsetSource(), new NoSignIn(), logger, currentUser);
        var registry = new AppConfigurationRegistry(new AppConfigurationSettingTypeMapper());
        // The command line is the only configuration source, so the --config:proxy.* arguments
        // alone decide the proxy preference.
        var proxyHandling = new InstanceProxyHandling(registry, new AppConfiguration(logger,
            new AppConfigurationStorages(new AppConfigurationStoragesProvider { Storages = [new CliAppConfigurationStorage(new ProgramArguments(programArguments))] }, new AppConfigurationSourcePriority()),
            registry));
        var redactor = new Redactor(new Lazy<ICurrentIdentity>(currentIdentity), new Lazy<IAppInfo>(app));
        var traceDataBuffer = new TraceDataBuffer
        {
            DateTimeOffsetSource = new DateTimeOffsetSource(), Logger = logger, UrlLoggingFilter = new UrlLoggingFilter()
        };
        // Every HttpClientBuild shares proxyHandling. A client built for the translation request
        // therefore sees the command-line proxy.
        var httpClientBuilderStore = new HttpClientBuilderStore(configuration => new HttpClientBuild(configuration, proxyHandling,
            currentUser, new CommonRequestHeaderProvider(app),
            handler => new HttpClientAccessTokenDelegate(handler, currentIdentity),
            (userAgent, handler) => new HttpClientCustomUserAgentDelegate(handler, userAgent),
            (severity, handler) => new HttpClientLoggingDelegate(handler, severity, traceDataBuffer, redactor, logger, new RunMode(), serverInformation)));
        var routes = new RouteConfiguration(settings, new BaseRouteConfiguration(settings), app, new CultureParameterWorkaround(), new FakeCultureInfo());
        var urlResolverFactory = new UrlResolverFactory(new GatesOff(), new RegionalizedServiceMapper(routes), currentUser);

        // Each call of the builder factory gives a fresh HttpClientBuilder, all over the same
        // store.
        return new InteractiveTextClient(serverInformation, () => new HttpClientBuilder(httpClientBuilderStore),
            currentUserFeatures, new NoDeveloperOptions(), urlResolverFactory)
        {
            Cultures = new Cultures(logger, new CurrentTextsViewModel()),
            InactiveSubscriptionChecker = new InactiveSubscriptionChecker(currentUserFeatures, new FakeAccountPreferences(), new NoWarning(), logger),
            Logger = logger,
            InteractiveTextClientCache = new InteractiveTextClientCache { DateTimeOffsetSource = new DateTimeOffsetSource() },
            InteractiveTextClientRequestFactory = new InteractiveTextClientRequestFactory { AppInfo = app }
        };
    }
}

using System;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Models.App;
using DeepL.Models.Configuration;
using DeepL.Models.Configuration.Types;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Proxy;
using DeepL.Models.Redact;
using DeepL.Models.RequestHeader;
using DeepL.Rpc;
using DeepL.Rpc.Channel;
using DeepL.Rpc.Http;
using DeepL.Rpc.Interceptors;
using DeepL.StandIn;
using DeepL.Utilities;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;

namespace DeepL.Tests.Rpc;

// The gRPC plumbing as the container joins it (GrpcClientBaseContext, channels on the app's HttpClient pipeline,
// metadata), with every gRPC route on the stand-in server. Stand-ins only for what lives in files or on other servers:
// the app's identity, the hidden menu's developer options (none set) and the signed-in identity (nobody is signed in,
// so no OIDC server is asked for a token).
internal sealed class GrpcPlumbing
{
    /// <summary>
    /// Every token member reports None. Return emits once and completes, so subscribers see the
    /// signed-out state at once.
    /// </summary>
    private sealed class NobodySignedIn : ICurrentIdentity
    {
        public IObservable<AccessToken> ObserveAccessTokenChanges => Observable.Return(AccessToken.None);
        public IObservable<RefreshToken> ObserveRefreshTokenChanges => Observable.Return(RefreshToken.None);
        public RefreshToken RefreshToken => RefreshToken.None;
        public bool HasRefreshToken => false;

        public Task<AccessToken> GetOrRefreshAccessTokenAsync(bool forceRenewFromServer = false,
            CancellationToken cancellationToken = default) => Task.FromResult(AccessToken.None);

        public Task<AccessToken> GetOrRefreshAccessTokenAsync(TimeSpan expirationThreshold,
            bool forceRenewFromServer = false, CancellationToken cancellationToken = default) =>
            Task.FromResult(AccessToken.None);

        public AccessToken GetAccessTokenWithoutRefresh() => AccessToken.None;

        /// <summary>
        /// With nobody signed in there is no logout reason to approve.
        /// </summary>
        public void ApproveInvoluntarilyLogoutReason()
        {
        }
    }

    public GrpcPlumbing(StandInServer server)
    {
        // Every gRPC route is the same address, so one server answers account, voice, statistics
        // and experimentation calls.
        var grpcRoute = server.GrpcAddress.ToString();
        Settings = new SettingsDto
        {
            Server = "local",
            AccountServiceRoute = grpcRoute,
            VoiceRoute = grpcRoute,
            StatisticsRoute = grpcRoute,
            ABExperimentationRoute = grpcRoute
        };

        var logger = NullLogger.Instance;
        // A new instance id on every construction. Tests compare against AppInfo, not against a
        // fixed value.
        var app = new FakeAppInfo("25.1.0", Guid.NewGuid(), "10.0.19045");
        AppInfo = app;
        var serverInformation = new ServerInformation(Settings);
        var identity = new NobodySignedIn();
        var currentUser = new CurrentUser(new UserFeaturesOverride(), serverInformation, logger);
        var commonRequestHeaders = new CommonRequestHeaderProvider(app);
        var configurationRegistry = new AppConfigurationRegistry(new AppConfigurationSettingTypeMapper());
        // The storage list is empty, so no proxy setting can come from the command line or from
        // files.
        var proxyHandling = new InstanceProxyHandling(configurationRegistry, new AppConfiguration(logger,
            new AppConfigurationStorages(new AppConfigurationStoragesProvider { Storages = [] }, new AppConfigurationSourcePriority()),
            configurationRegistry));
        var urlLoggingFilter = new UrlLoggingFilter();
        var traceDataBuffer = new TraceDataBuffer
        {
            DateTimeOffsetSource = new DateTimeOffsetSource(), Logger = logger, UrlLoggingFilter = urlLoggingFilter
        };
        // The Lazy wrappers hold values already built, so nothing is deferred here.
        var redactor = new Redactor(new Lazy<ICurrentIdentity>(identity), new Lazy<IAppInfo>(app));
        // Each HttpClientBuild gets the shared proxy handling, user and headers, plus factories
        // for the access-token, user-agent and logging handlers.
        var httpClientBuilderStore = new HttpClientBuilderStore(configuration => new HttpClientBuild(
            configuration, proxyHandling, currentUser, commonRequestHeaders,
            handler => new HttpClientAccessTokenDelegate(handler, identity),
            (userAgent, handler) => new HttpClientCustomUserAgentDelegate(handler, userAgent),
            (severity, handler) => new HttpClientLoggingDelegate(handler, severity, traceDataBuffer, redactor, logger,
                new RunMode(), serverInformation)));

        // Must be assigned before Context is used. The Lazy below reads this property when first
        // asked, and would get null before this line.
        MetadataProvider = new MetadataProvider(app, commonRequestHeaders, currentUser,
            new NoDeveloperOptions(), serverInformation);
        // Each channel gets its own HttpClientBuilder over the shared store. gRPC traffic
        // therefore runs through the same handler set-up as the app's HTTP calls.
        Context = new GrpcClientBaseContext(
            new DateDateTimeSource(),
            new Lazy<IMetadataProvider>(() => MetadataProvider),
            severity => new GrpcLoggingInterceptor(severity, logger),
            url => new ChannelUrlProvider(url),
            (channelUrlProvider, timeout, severity) => new ChannelObserver(channelUrlProvider, timeout, severity,
                new HttpClientBuilder(httpClientBuilderStore), new DeepLUserAgent(app), logger),
            logger,
            urlLoggingFilter);
    }

    public SettingsDto Settings { get; }

    public IAppInfo AppInfo { get; }

    public IMetadataProvider MetadataProvider { get; }

    public IGrpcClientBaseContext Context { get; }
}

using System;
using System.IO;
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
using DeepL.Persistence.DeveloperOptions;
using DeepL.Rpc.Http;
using DeepL.Rpc.Interceptors;
using DeepL.Rpc.Oidc;
using DeepL.Rpc.Oidc.Browser;
using DeepL.Rpc.Oidc.Discovery;
using DeepL.Rpc.Oidc.Legacy;
using DeepL.Rpc.Oidc.NonInteractive;
using DeepL.StandIn;
using DeepL.Utilities;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Program;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using IdentityModel.OidcClient.Browser;
using Newtonsoft.Json;
using Xunit;

namespace DeepL.Tests.Rpc;

public class OidcServiceTests : IDisposable
{
    /// <summary>
    /// A unique temp folder per test instance, named by a new GUID. Dispose removes it with
    /// everything in it.
    /// </summary>
    private readonly string directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "deepl-tests-" + Guid.NewGuid())).FullName;

    // The sign-in windows (internal browser, system browser) are Windows-only; the password sign-in opens none.
    private sealed class NoBrowser : IOidcBrowser
    {
        /// <summary>
        /// Opening a browser throws, so a sign-in that needs a window fails the test. Password
        /// sign-in must not reach this.
        /// </summary>
        public Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default) =>
            throw new NotSupportedException("no browser here");
    }

    [Fact]
    public async Task PasswordSignInReturnsTheUsersTokensAndTheRenewalReplacesThem()
    {
        await using var server = StandInServer.Start();
        var settings = JsonConvert.DeserializeObject<SettingsDto>(server.CreateSettingsJson())!;
        // Only the service and the identity are used here; the rest of the tuple is discarded.
        var (oidcService, currentIdentity, _, _, _) = Create(settings, new TempAppSpecificPaths(directory));

        var login = await oidcService.LoginAsync(StandInServer.UserName, StandInServer.Password.ToSecureString());

        Assert.Equal(AuthorizationError.None, login.Error);
        Assert.Equal(StandInServer.UserName, login.UserEmail);
        Assert.NotEqual(Guid.Empty, login.AccountId);
        Assert.NotEmpty(login.AccessToken);

        // As IdentityManager keeps the tokens of a sign-in; then the renewal the access token's expiry triggers.
        currentIdentity.SetTokens(new RefreshToken(login.RefreshToken, login.IdentityToken),
            new AccessToken(login.AccessToken, AccessTokenReason.Login, login.AccessTokenExpiration));
        // forceRenewFromServer bypasses the token just set, even though it has not expired, and
        // asks the server.
        var renewed = await currentIdentity.GetOrRefreshAccessTokenAsync(forceRenewFromServer: true);

        Assert.Equal(AccessTokenReason.Success, renewed.Reason);
        Assert.NotEqual(login.AccessToken, renewed.Token);
        // The refresh token changes too. The identity must hold the renewed one, not the one from
        // sign-in.
        Assert.NotEqual(login.RefreshToken, currentIdentity.RefreshToken.Token);
    }

    // OidcService as the container joins it (src/DeepL.DI), on the settings of the stand-in's environment file; an
    // interactive sign-in in the internal browser opens the given browser, one in the system browser the given strategy;
    // the configuration reads the command line.
    internal static (OidcService, CurrentIdentity, CurrentUser, AppConfiguration, AppConfigurationRegistry) Create(
        ISettings settings, IAppSpecificPaths paths, IOidcBrowser? browser = null,
        Func<IdentityModel.OidcClient.OidcClient, ExternalBrowserStrategy>? externalBrowser = null, params string[] arguments)
    {
        var logger = NullLogger.Instance;
        var serverInformation = new ServerInformation(settings);
        var fileSystem = new FileSystem(lines => new IniFile(lines));
        var registry = new AppConfigurationRegistry(new AppConfigurationSettingTypeMapper());
        var appConfiguration = new AppConfiguration(logger,
            new AppConfigurationStorages(new AppConfigurationStoragesProvider { Storages = [new CliAppConfigurationStorage(new ProgramArguments(arguments))] }, new AppConfigurationSourcePriority()),
            registry);
        var proxyHandling = new InstanceProxyHandling(registry, appConfiguration);
        var currentUser = new CurrentUser(new UserFeaturesOverride(), serverInformation, logger);
        // A cycle: the redactor and the access-token handler need the identity, the identity needs
        // oidcService, and oidcService needs the HTTP clients. The variable stays null until the
        // last assignment below.
        CurrentIdentity? currentIdentity = null;

        // This Lazy wraps a lambda, so currentIdentity is read on first use rather than now, while
        // it is still null.
        var redactor = new Redactor(new Lazy<ICurrentIdentity>(() => currentIdentity!), new Lazy<IAppInfo>(() => new FakeAppInfo()));
        var traceDataBuffer = new TraceDataBuffer
        {
            DateTimeOffsetSource = new DateTimeOffsetSource(), Logger = logger, UrlLoggingFilter = new UrlLoggingFilter()
        };
        var httpClientBuilderStore = new HttpClientBuilderStore(configuration => new HttpClientBuild(configuration, proxyHandling,
            currentUser, new CommonRequestHeaderProvider(new FakeAppInfo()),
            handler => new HttpClientAccessTokenDelegate(handler, currentIdentity!),
            (userAgent, handler) => new HttpClientCustomUserAgentDelegate(handler, userAgent),
            (severity, handler) => new HttpClientLoggingDelegate(handler, severity, traceDataBuffer, redactor, logger, new RunMode(), serverInformation)));
        // A new builder on each call, always over the one store, so every OIDC consumer shares the
        // proxy and logging set-up.
        IHttpClientBuilder NewHttpClientBuilder() => new HttpClientBuilder(httpClientBuilderStore);

        // The repository Lazy throws on first use, so any read of the developer options file fails
        // the test.
        var developerOptions = new DeveloperOptions(
            new Lazy<IDeveloperOptionsRepository>(() => throw new InvalidOperationException("no developer options file")),
            paths, logger, fileSystem);
        var oidcRoutes = new OidcRouteConfiguration(settings, new BaseRouteConfiguration(settings));
        // One checker is shared by both renew handlers and their retry policies, so all of them
        // classify transient errors the same way.
        var transientRenewErrorChecker = new TransientRenewErrorChecker();
        var discovery = new OidcDiscovery
        {
            HaveBackgroundScheduler = new AppIndependentSchedulersOwner(),
            RemoteDiscoveryDataProvider = new RemoteDiscoveryDataProvider
            {
                Logger = logger,
                Requester = new OidcRemoteDiscoveryRequester
                {
                    Logger = logger, OidcRouteConfiguration = oidcRoutes, HttpClientBuilder = NewHttpClientBuilder()
                }
            },
            LocalDiscoveryDataProvider = new LocalDiscoveryDataProvider
            {
                FileSystem = fileSystem, AppSpecificPaths = paths, Logger = logger, ServerInformation = serverInformation
            },
            ResourceDiscoveryDataProvider = new ResourceDiscoveryDataProvider { Logger = logger, ServerInformation = serverInformation },
            Logger = logger
        };

        // Without an external-browser factory, choosing the system browser throws. The internal
        // browser strategy is always available.
        var oidcService = new OidcService(appConfiguration, registry,
            new OidcBrowserStrategyFactory(externalBrowser ?? (_ => throw new NotSupportedException("no browser here")), client => new InternalBrowserStrategy(client)
            {
                HttpClientBuilder = new Lazy<IHttpClientBuilder>(NewHttpClientBuilder),
                AuthorizationUrlBuilder = new AuthorizationUrlBuilder(new FakeCultureInfo())
            }),
            oidcRoutes, browser ?? new NoBrowser(), logger,
            new OidcHttpClientFactory
            {
                HttpClientBuilder = new Lazy<IHttpClientBuilder>(NewHttpClientBuilder),
                ReadDeveloperOptions = developerOptions,
                ServerInformation = serverInformation
            },
            proxyHandling,
            new RenewTokenHandler(logger, (sleep, breakDuration) => new RenewRetryPolicy(sleep, breakDuration, logger, transientRenewErrorChecker), transientRenewErrorChecker),
            new RenewLegacyTokenHandler(logger, (sleep, breakDuration) => new RenewLegacyRetryPolicy(sleep, breakDuration, logger, transientRenewErrorChecker), transientRenewErrorChecker),
            new LegacyRenewRequester { Logger = logger },
            new AppIndependentSchedulersOwner(), discovery,
            new Lazy<INonInteractiveLogin>(() => new NonInteractiveLogin()));
        // This closes the cycle described above. From here on, the redactor's Lazy and every
        // handler built later see the identity.
        currentIdentity = new CurrentIdentity(new DateTimeOffsetSource(), oidcService, logger, currentUser);
        return (oidcService, currentIdentity, currentUser, appConfiguration, registry);
    }

    public void Dispose() => Directory.Delete(directory, true);
}

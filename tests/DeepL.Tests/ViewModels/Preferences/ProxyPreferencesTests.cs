using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Security;
using System.Threading.Tasks;
using DeepL.Models.App;
using DeepL.Models.Configuration;
using DeepL.Models.Configuration.Types;
using DeepL.Models.Cryptography;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Proxy;
using DeepL.Models.Redact;
using DeepL.Models.RequestHeader;
using DeepL.Models.Routing;
using DeepL.Models.Tooling;
using DeepL.Persistence.Configuration.Proxy;
using DeepL.Rpc.Http;
using DeepL.Rpc.Interceptors;
using DeepL.StandIn;
using DeepL.Utilities;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper.Valiation;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.Preferences.Advanced;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels.Preferences;

// The Advanced page's proxy section, as the container joins it: AppConfiguration with the settings-file storage.
public sealed class ProxyPreferencesTests : IAsyncLifetime
{
    /// <summary>
    /// Only a path is built here, and it may not exist at teardown, hence the Exists check in
    /// DisposeAsync.
    /// </summary>
    private readonly string directory = Path.Combine(Path.GetTempPath(), "deepl-tests-" + Guid.NewGuid());
    private StandInServer server = null!;

    // The Windows credential store of the program (DPAPI).
    private sealed class InMemoryPasswords : IPasswordStorage
    {
        /// <summary>
        /// Passwords live only as long as this object. Each CreateProxyHandling makes a new store,
        /// so a password would not carry into a later run.
        /// </summary>
        private readonly Dictionary<string, SecureString> passwords = new();
        public void Store(string key, SecureString password) => passwords[key] = password;
        public SecureString? Load(string key) => passwords.GetValueOrDefault(key);
        public void Delete(string key) => passwords.Remove(key);
    }

    public Task InitializeAsync()
    {
        server = StandInServer.Start();
        return Task.CompletedTask;
    }

    public async Task DisposeAsync()
    {
        await server.DisposeAsync();
        if (Directory.Exists(directory))
            Directory.Delete(directory, true);
    }

    /// <summary>
    /// Each call builds the whole chain anew on the same directory, so a second call acts as a
    /// fresh app run.
    /// </summary>
    private InstanceProxyHandling CreateProxyHandling()
    {
        var registry = new AppConfigurationRegistry(new AppConfigurationSettingTypeMapper());
        var storage = new LocalAppProxyConfigurationStorage(OptionsRepositories.Open(directory), NullLogger.Instance, new InMemoryPasswords(), new FakeAppInfo());
        return new InstanceProxyHandling(registry, new AppConfiguration(NullLogger.Instance,
            new AppConfigurationStorages(new AppConfigurationStoragesProvider { Storages = [storage] }, new AppConfigurationSourcePriority()),
            registry));
    }

    /// <summary>
    /// Also used by PreferencesWindowTests through its using static. The port validator is built
    /// for whatever range the view model passes in.
    /// </summary>
    internal static ProxyPreferencesViewModel CreateViewModel(IInstanceProxyHandling proxyHandling)
    {
        var texts = new CurrentTextsViewModel();
        return new ProxyPreferencesViewModel(new ImmediateSchedulers(), proxyHandling,
            new StringNotWhitespaceValidator { CurrentTextsViewModel = texts },
            range => new IntStringRangeValidator(range) { CurrentTextsViewModel = texts });
    }

    // The HTTP client every REST call gets (HttpClientBuilder), as the container builds it.
    private static IHttpClientBuild CreateHttpClientBuild(IInstanceProxyHandling proxyHandling)
    {
        var logger = NullLogger.Instance;
        var app = new FakeAppInfo();
        var serverInformation = new ServerInformation(new SettingsDto());
        var currentUser = new CurrentUser(new UserFeaturesOverride(), serverInformation, logger);
        var traceDataBuffer = new TraceDataBuffer
        {
            DateTimeOffsetSource = new DateTimeOffsetSource(), Logger = logger, UrlLoggingFilter = new UrlLoggingFilter()
        };
        var redactor = new Redactor(new Lazy<ICurrentIdentity>(() => throw new NotSupportedException()), new Lazy<IAppInfo>(app));
        // Factories that throw make any use of them fail the test instead of creating a real
        // handler.
        var store = new HttpClientBuilderStore(configuration => new HttpClientBuild(configuration, proxyHandling,
            currentUser, new CommonRequestHeaderProvider(app),
            handler => throw new NotSupportedException(),
            (userAgent, handler) => new HttpClientCustomUserAgentDelegate(handler, userAgent),
            (severity, handler) => new HttpClientLoggingDelegate(handler, severity, traceDataBuffer, redactor, logger, new RunMode(), serverInformation)));
        return new HttpClientBuilder(store).WithoutAccessToken().Create();
    }

    [Fact]
    public async Task AValidProxyIsStoredInTheSettingsFileAndTheHttpClientsGoThroughIt()
    {
        var proxyHandling = CreateProxyHandling();
        // The client is built before the proxy is set, so the request below checks that a later
        // proxy change reaches the current client.
        var httpClientBuild = CreateHttpClientBuild(proxyHandling);
        var viewModel = CreateViewModel(proxyHandling);

        viewModel.UseProxy = true;
        viewModel.Host = server.BaseAddress.Host;
        viewModel.Port = server.Port.ToString();
        // Nothing is stored before this call.
        viewModel.ApplyChanges(); // on closing the preferences

        // Stored: a new run reads it from the settings file.
        var nextRun = CreateProxyHandling();
        Assert.True(nextRun.UseProxy);
        Assert.Equal((server.BaseAddress.Host, server.Port), (nextRun.ProxyHost, nextRun.ProxyPort));

        // The host does not resolve; only the proxy (the stand-in, which takes absolute-form requests) reaches it.
        var response = await httpClientBuild.CurrentHttpClient.GetAsync("http://proxied.invalid/stand-in/quota");
        Assert.True(response.IsSuccessStatusCode);
    }

    [Fact]
    public void APortOutsideTheRangeIsAnErrorAndNotApplied()
    {
        var proxyHandling = CreateProxyHandling();
        var viewModel = CreateViewModel(proxyHandling);

        viewModel.UseProxy = true;
        viewModel.Host = "proxy.example";
        // 65535 is the largest TCP port, so 70000 is out of range.
        viewModel.Port = "70000";
        viewModel.ApplyChanges();

        // GetErrors returns a non-generic IEnumerable, hence the casts.
        Assert.NotEmpty((IEnumerable)((INotifyDataErrorInfo)viewModel).GetErrors(nameof(viewModel.Port)));
        // Nothing was applied: the settings keep their defaults of no proxy and an empty host.
        Assert.False(proxyHandling.UseProxy);
        Assert.Equal(string.Empty, proxyHandling.ProxyHost);
    }
}

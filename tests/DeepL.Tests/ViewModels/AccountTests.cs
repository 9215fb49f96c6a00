using System;
using System.IO;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Models.Cryptography;
using DeepL.Models.Localization;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Session;
using DeepL.Models.SleepMode;
using DeepL.Models.Statistics.Domain;
using DeepL.Persistence.Option.Handling;
using DeepL.Rpc;
using DeepL.Rpc.Oidc;
using DeepL.StandIn;
using DeepL.Tests.Rpc;
using DeepL.Utilities;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Security;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Notifications;
using DeepL.ViewModels.Oidc;
using DeepL.ViewModels.Oidc.Browser;
using DeepL.ViewModels.Oidc.Display;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using IdentityModel.OidcClient.Browser;
using MrMeeseeks.ResXToViewModelGenerator;
using Newtonsoft.Json;
using Xunit;

namespace DeepL.Tests.ViewModels;

// Sign-in, sign-out and session state: the OIDC view models on IdentityManager, OidcService and the
// account service as the container joins them, against the stand-in server. At the edges: the sign-in window (it
// follows the stand-in's pages the way the window's browser does), the dialogs, the OS data protection.
public sealed class AccountTests : IDisposable
{
    private readonly string directory = Directory.CreateTempSubdirectory("deepl-account-").FullName;

    [Fact]
    public async Task SigningInShowsTheUserAndTheStoredSignInIsRenewedAtTheNextStart()
    {
        await using var server = StandInServer.Start();
        // The first run is disposed before the next one opens the same folder, as on a real
        // restart.
        using (var firstRun = new Account(server, directory))
        {
            await firstRun.OidcViewModel.LoginAsync();

            Assert.Equal(StandInServer.UserName, firstRun.CurrentUser.User.EMail);
            Assert.False(firstRun.CurrentUser.User.IsAnonymous);
            Assert.Empty(firstRun.MessageBox.Shown);
        }

        using var nextRun = new Account(server, directory);
        // Creating the trigger restores the stored sign-in.
        nextRun.StartLogin();
        Assert.Equal(StandInServer.UserName, nextRun.CurrentUser.User.EMail);
        // The stored token is kept to show that renewal replaces it.
        var storedRefreshToken = nextRun.UserConfiguration.LoadRefreshToken().Token;

        // forceRenewFromServer makes the server be asked even while the access token is still
        // valid.
        var renewed = await nextRun.CurrentIdentity.GetOrRefreshAccessTokenAsync(forceRenewFromServer: true);

        Assert.Equal(AccessTokenReason.Success, renewed.Reason);
        // The server issues a new refresh token on renewal, and that new token is stored.
        Assert.NotEqual(storedRefreshToken, nextRun.UserConfiguration.LoadRefreshToken().Token);
    }

    [Fact]
    public async Task SigningOutEndsTheSessionAtTheServerReturnsToTheAnonymousUserAndForgetsTheSignIn()
    {
        await using var server = StandInServer.Start();
        using var account = new Account(server, directory);
        await account.OidcViewModel.LoginAsync();
        var sent = new System.Collections.Generic.List<OidcStatistic.Action>();
        // The subscription is made before LogoutAsync, so the statistic published during it is
        // caught.
        using var statistics = account.Events.Observe<OidcStatistic>().Subscribe(statistic => sent.Add(statistic.UserAction));

        await account.OidcViewModel.LogoutAsync();

        Assert.True(account.CurrentUser.User.IsAnonymous);
        // The stored refresh token is cleared as well, so the next start stays signed out.
        Assert.True(account.UserConfiguration.LoadRefreshToken().IsEmpty());
        // Only a sign-out the server took sends the statistic (the error path just clears the local sign-in).
        Assert.Single(server.EndedSessions);
        Assert.Contains(OidcStatistic.Action.Logout, sent);
    }

    [Fact]
    public async Task ASessionTheServerNoLongerKnowsEndsInTheLogoutBannerAndNotification()
    {
        // The block ends the first run and stops its server. What remains is the stored sign-in.
        await using (var server = StandInServer.Start())
        {
            using var firstRun = new Account(server, directory);
            await firstRun.OidcViewModel.LoginAsync();
        }

        // Another server (its sessions are gone): the stored sign-in comes back, its renewal is refused.
        await using var newServer = StandInServer.Start();
        using var account = new Account(newServer, directory);
        account.StartLogin();
        var banner = new InvoluntarilyLogoutBannerViewModel(account.Texts, new NoDisplay(), account.CurrentIdentity,
            new ImmediateSchedulers(), account.Events);
        using var notifier = new OidcNotifier(account.Events, new ImmediateSchedulers(), account.CurrentIdentity,
            account.Texts, new NoDisplay());
        // Replay with Connect keeps the notification published during the refresh for the later
        // FirstAsync. A plain subscription made after the refresh would miss it.
        var notifications = account.Events.Observe<SystemNotification>().Replay();
        using var connection = notifications.Connect();
        Assert.False(banner.IsVisible);

        // The refused renewal is what signs the user out.
        await account.CurrentIdentity.GetOrRefreshAccessTokenAsync(forceRenewFromServer: true);

        Assert.True(banner.IsVisible);
        Assert.True(account.CurrentUser.User.IsAnonymous);
        Assert.Equal(SystemNotificationType.Error, (await notifications.FirstAsync()).Type);

        // Closing the banner acknowledges the logout.
        banner.CloseBannerCommand.Execute(null);
        Assert.False(banner.IsVisible);
    }

    [Fact]
    public async Task AnInactiveSubscriptionShowsItsWarning()
    {
        var features = new FeatureChanges { UserFeatures = new() { Subscription = new() { HasInactiveSubscriptionWarning = true } } };
        var display = new InactiveSubscriptionDisplay();
        var checker = new InactiveSubscriptionChecker(features, new FakeAccountPreferences(),
            new InactiveSubscriptionWarningPresenter(new OidcBusyIndicator(), display), NullLogger.Instance);

        // A warning answered with Continue lets the caller go on. The window is shown once.
        Assert.Equal(InactiveSubscriptionCheckResult.Continue, await checker.CheckAsync());
        Assert.Equal(1, display.Shown);
    }

    [Fact]
    public async Task TheInactiveSubscriptionWarningWaitsForARunningSignInAndIsNotShownTwice()
    {
        var display = new InactiveSubscriptionDisplay();
        var busy = new OidcBusyIndicator { IsBusy = true };
        var presenter = new InactiveSubscriptionWarningPresenter(busy, display);
        // While a sign-in is busy, the warning is not shown and counts as already visible.
        Assert.Equal(InactiveSubscriptionWarningAnswer.AlreadyVisible, await presenter.ShowWarningAsync());

        busy.IsBusy = false;
        display.IsShowing = true;
        // A window that is already open is not shown a second time.
        Assert.Equal(InactiveSubscriptionWarningAnswer.AlreadyVisible, await presenter.ShowWarningAsync());
        Assert.Equal(0, display.Shown);
    }

    [Fact]
    public void TheInactiveSubscriptionWindowClosesWhenTheSubscriptionIsActiveAgain()
    {
        var features = new FeatureChanges();
        var events = new EventAggregator();
        var viewModel = new InactiveSubscriptionViewModel(new NoExternalSites(), new CurrentTextsViewModel(), features, events);
        var closed = 0;
        viewModel.ObserveCloseSignals.Subscribe(_ => closed++);

        features.Changes.OnNext(new UserFeatures { Subscription = new() { HasInactiveSubscriptionWarning = true } });
        Assert.Equal(0, closed);

        // The window closes only once the warning flag turns false.
        features.Changes.OnNext(new UserFeatures { Subscription = new() { HasInactiveSubscriptionWarning = false } });
        Assert.Equal(1, closed);
    }

    public void Dispose() => Directory.Delete(directory, recursive: true);

    // One run of the program's sign-in parts, on the settings file and the app data folder.
    private sealed class Account : IDisposable
    {
        /// <summary>
        /// Kept only so that Dispose can release them.
        /// </summary>
        private readonly AccountRpcService accountRpcService;
        private readonly IdentityManager identityManager;
        private readonly Func<InitializeLoginTrigger> startLogin;

        public Account(StandInServer server, string directory)
        {
            var logger = NullLogger.Instance;
            var settings = JsonConvert.DeserializeObject<SettingsDto>(server.CreateSettingsJson())!;
            // The internal browser flag sends the sign-in through OidcBrowserProxy to
            // SignInWindow. The external browser strategy is left null.
            var (oidcService, currentIdentity, currentUser, appConfiguration, registry) = OidcServiceTests.Create(settings,
                new TempAppSpecificPaths(directory), new OidcBrowserProxy(new SignInWindow()), null, "--config:login.internalBrowser=true");
            CurrentIdentity = currentIdentity;
            CurrentUser = currentUser;
            var plumbing = new GrpcPlumbing(server);
            accountRpcService = new AccountRpcService(new Lazy<IMetadataProvider>(plumbing.MetadataProvider),
                new RouteConfiguration(plumbing.Settings, new BaseRouteConfiguration(plumbing.Settings), plumbing.AppInfo,
                    new CultureParameterWorkaround(), new FakeCultureInfo()),
                plumbing.Context, logger);
            var schedulers = new ImmediateSchedulers();
            // The same folder as the OIDC parts, so a later Account on it finds this run's refresh
            // token.
            UserConfiguration = new UserConfigurationHandling(OptionsRepositories.Open(directory), schedulers, currentIdentity,
                new CurrentUserFeatures(logger, currentUser), currentUser, logger, new PasswordStorage(logger, directory),
                new PlainDataProtector());
            identityManager = new IdentityManager(oidcService, accountRpcService, currentIdentity, currentIdentity,
                new SessionManager(new SessionManagerConfiguration(new NoDeveloperOptions(), new ServerInformation(settings)), schedulers, logger),
                currentUser, currentUser, Events, new NoSleep(), logger, UserConfiguration,
                new UserBuilder { AccountRpcService = accountRpcService, OidcService = oidcService }, new DateTimeOffsetSource());
            var busy = new OidcBusyIndicator();
            OidcViewModel = new OidcViewModel(new HiddenMenuAvailable(new TempAppSpecificPaths(directory)), new NoDeveloperOptions(), busy, identityManager,
                new NoDisplay(), logger, MessageBox, new MessageBoxButtonInfoFactory(Texts), Texts, registry, appConfiguration,
                new NoDisplay(), new OidcViewModelStatisticSender(Events));
            // Deferred, because creating the trigger starts the stored sign-in. Tests choose when
            // that happens, as the container does at start.
            startLogin = () => new InitializeLoginTrigger(UserConfiguration, appConfiguration, registry, busy, identityManager,
                new HiddenMenuAvailable(new TempAppSpecificPaths(directory)), new ServerInformation(settings), logger);
        }

        public EventAggregator Events { get; } = new();
        public CurrentTextsViewModel Texts { get; } = new();
        public RecordingMessageBox MessageBox { get; } = new();
        public CurrentIdentity CurrentIdentity { get; }
        public CurrentUser CurrentUser { get; }
        public UserConfigurationHandling UserConfiguration { get; }
        public OidcViewModel OidcViewModel { get; }

        // The container creates the trigger with the other initial instances, at the program's start.
        public void StartLogin() => startLogin();

        /// <summary>
        /// Only the parts this run created are disposed. The server belongs to the test.
        /// </summary>
        public void Dispose()
        {
            identityManager.Dispose();
            UserConfiguration.Dispose();
            accountRpcService.Dispose();
        }
    }

    // The sign-in window's browser: it opens the page and stops at the redirect to the app, as the window does.
    private sealed class SignInWindow : IOidcBrowserView
    {
        public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
        {
            // With redirects off, the first Location is the app's redirect carrying the sign-in
            // result.
            using var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            using var response = await http.GetAsync(options.StartUrl, cancellationToken);
            return new BrowserResult { ResultType = BrowserResultType.Success, Response = response.Headers.Location!.AbsoluteUri };
        }
    }

    // The OS data protection (DPAPI) is Windows-only: kept as is here.
    private sealed class PlainDataProtector : IDataProtector
    {
        /// <summary>
        /// Bytes pass through unchanged.
        /// </summary>
        public byte[] Protect(byte[] data) => data;
        public byte[] Unprotect(byte[] data) => data;
        /// <summary>
        /// Strings are Base64 encoded, so stored values are not plain text and Unprotect reverses
        /// Protect exactly.
        /// </summary>
        public string Protect(string data) => Convert.ToBase64String(Encoding.UTF8.GetBytes(data));
        public string Unprotect(string data) => Encoding.UTF8.GetString(Convert.FromBase64String(data));
    }

    private sealed class NoSleep : ISleepMode
    {
        /// <summary>
        /// Never wakes, so no wake-up refresh runs during a test.
        /// </summary>
        public IObservable<Unit> ObserveWakeUp => Observable.Never<Unit>();
    }

    // The windows and pages these view models open (WPF): nothing is shown.
    private sealed class NoDisplay : IDisplayProgressDialog, IProgressDialog, IDisplayMainWindow, IDisplayOidcLogin
    {
        public string Message { get; set; } = "";
        public void Close() { }
        /// <summary>
        /// Returning itself makes closing the progress dialog a no-op.
        /// </summary>
        public IProgressDialog Show(string message) => this;
        public IProgressDialog Show(string message, Action cancelCallback) => this;
        public IProgressDialog Show(string message, CancellationTokenSource tokenSource) => this;
        public void DisplayWindow(MainWindowPage page = MainWindowPage.Translator) { }
        public void Show() { }
        public void ShowWithMainWindow(MainWindowPage mainWindowPage = MainWindowPage.Settings) { }
    }

    private sealed class RecordingMessageBox : IDisplayMessageBox
    {
        public System.Collections.Generic.List<string> Shown { get; } = [];

        public MessageBoxAnswer ShowDialog(string title, string message, System.Collections.Generic.IReadOnlyList<MessageBoxButtonInfo> buttons)
        {
            Shown.Add(message);
            return MessageBoxAnswer.Ok;
        }

        /// <summary>
        /// The one-button overload goes through the list overload, so every message is recorded in
        /// one place.
        /// </summary>
        public MessageBoxAnswer ShowDialog(string title, string message, MessageBoxButtonInfo button) =>
            ShowDialog(title, message, [button]);
    }

    private sealed class InactiveSubscriptionDisplay : IDisplayInactiveSubscriptionView
    {
        public int Shown { get; private set; }
        /// <summary>
        /// Settable so that a test can claim the window is already open.
        /// </summary>
        public bool IsShowing { get; set; }

        public Task<InactiveSubscriptionAnswer> ShowAsync()
        {
            Shown++;
            return Task.FromResult(InactiveSubscriptionAnswer.Continue);
        }
    }

    private sealed class FeatureChanges : ICurrentUserFeatures
    {
        /// <summary>
        /// The test pushes feature changes through this subject. UserFeatures holds the value seen
        /// before any change.
        /// </summary>
        public System.Reactive.Subjects.Subject<UserFeatures> Changes { get; } = new();
        public UserFeatures UserFeatures { get; init; } = new();
        public IObservable<UserFeatures> ObserveUserFeatureChanges => Changes;
    }
}

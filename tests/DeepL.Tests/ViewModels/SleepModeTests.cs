using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Models.Localization;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Session;
using DeepL.Rpc.Oidc;
using DeepL.StandIn;
using DeepL.Tests.Rpc;
using DeepL.Utilities;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.SleepMode;
using Xunit;

namespace DeepL.Tests.ViewModels;

public class SleepModeTests
{
    // The signed-in identity's tokens and the settings file: a user signed in before, with a free plan, is stored.
    private sealed class StoredSignIn : ICurrentIdentity, IIdentityTokenSetter, IUserConfigurationHandling, ISessionManager
    {
        /// <summary>
        /// The stored user has the free plan, and the refreshed user must carry the same UserId.
        /// </summary>
        public IUser StoredUser { get; } = new User(Guid.NewGuid(), "", "ada@example.org", "Ada", new UserFeatures { PlanId = "free" });

        public IObservable<AccessToken> ObserveAccessTokenChanges => Observable.Never<AccessToken>();
        public IObservable<RefreshToken> ObserveRefreshTokenChanges => Observable.Never<RefreshToken>();
        public RefreshToken RefreshToken => new("refresh", "identity");
        public bool HasRefreshToken => true;
        /// <summary>
        /// A token valid for an hour from now.
        /// </summary>
        public AccessToken LoadAccessToken() => new("access", AccessTokenReason.LoggedIn, DateTimeOffset.UtcNow.AddHours(1));
        public IUser? LoadUser() => StoredUser;
        public IObservable<Guid> ObserveSessionId => Observable.Never<Guid>();

        public void SetTokens(RefreshToken refreshToken, AccessToken accessToken) { }
        public void SetRefreshToken(RefreshToken refreshToken) { }
        public void SetAccessToken(AccessToken accessToken) { }
        public void ClearTokens(AccessTokenReason reason) => throw new NotSupportedException();
        public Task<AccessToken> GetOrRefreshAccessTokenAsync(bool forceRenewFromServer = false, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public Task<AccessToken> GetOrRefreshAccessTokenAsync(TimeSpan expirationThreshold, bool forceRenewFromServer = false, CancellationToken cancellationToken = default) => throw new NotSupportedException();
        public AccessToken GetAccessTokenWithoutRefresh() => throw new NotSupportedException();
        public void ApproveInvoluntarilyLogoutReason() => throw new NotSupportedException();
        public RefreshToken LoadRefreshToken() => throw new NotSupportedException();
        public void ClearRefreshToken() => throw new NotSupportedException();
        public ProCountryState LoadProCountryState() => throw new NotSupportedException();
        public void SaveProCountryState(ProCountryState proCountryState) => throw new NotSupportedException();
        public bool HasOldUserInformation => false;
        public void ClearOldUserInformation() => throw new NotSupportedException();
        public Guid SessionId => Guid.Empty;
        public void Signal() => throw new NotSupportedException();
    }

    [Fact]
    public async Task AWakeUpRefreshesTheSignedInUsersData()
    {
        await using var server = StandInServer.Start();
        var plumbing = new GrpcPlumbing(server);
        var logger = NullLogger.Instance;
        var routes = new RouteConfiguration(plumbing.Settings, new BaseRouteConfiguration(plumbing.Settings), plumbing.AppInfo,
            new CultureParameterWorkaround(), new FakeCultureInfo());
        using var accountRpcService = new AccountRpcService(new Lazy<DeepL.Rpc.IMetadataProvider>(plumbing.MetadataProvider),
            routes, plumbing.Context, logger);
        var currentUser = new CurrentUser(new UserFeaturesOverride(), new ServerInformation(plumbing.Settings), logger);
        var signIn = new StoredSignIn();
        var sleepModeViewModel = new SleepModeViewModel();
        var identityManager = new IdentityManager(null!, accountRpcService, signIn, signIn, signIn, currentUser, currentUser,
            new EventAggregator(), new SleepMode(sleepModeViewModel), logger, signIn,
            new UserBuilder { AccountRpcService = accountRpcService, OidcService = null! }, new DateTimeOffsetSource());
        // Initialising from the stored refresh token makes the stored user object itself current,
        // not a copy.
        await identityManager.InitializeAsync(signIn.RefreshToken);
        Assert.Same(signIn.StoredUser, currentUser.User);

        // The plan changed while the computer slept.
        using var http = new HttpClient { BaseAddress = server.BaseAddress };
        (await http.PostAsJsonAsync("stand-in/plan", new { plan = "pro" })).EnsureSuccessStatusCode();
        // Subscribed before the wake-up so a change pushed during OnWakeUp is not missed. The
        // filter skips the current free-plan user.
        var refreshed = currentUser.ObserveUserChanges.Where(user => user.UserFeatures.PlanId == "pro").FirstAsync().ToTask();
        sleepModeViewModel.OnWakeUp(); // as the view's WakeUpObserver calls it on resume

        // The timeout turns a missing refresh into a failure instead of a hang.
        var user = await refreshed.WaitAsync(TimeSpan.FromSeconds(30));
        Assert.Equal(signIn.StoredUser.UserId, user.UserId);
        Assert.True(user.UserFeatures.IsUsingProAccessForProduct(UserProduct.TextTranslator));
        identityManager.Dispose();
    }
}

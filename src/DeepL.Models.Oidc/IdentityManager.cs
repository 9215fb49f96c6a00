/*
 * Keeps track of who is signed in: it restores a session at startup from a stored refresh token,
 * signs in through the OIDC service either interactively or with a username and password, signs
 * out, and refreshes user data from time to time while a signed-in user is set. Both sign-in paths
 * go through AuthorizationImplAsync, which stores the tokens, builds the user and calls
 * SetCurrentUser, and SetCurrentUser in turn rebuilds the polling pipeline through UpdatePolling.
 * A failure on any path ends in ClearCurrentUserAndTokens. The constructor subscriptions and the
 * refresh signal subject live in compositeDisposable until Dispose, after which SetCurrentUser
 * ignores all calls.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Subjects;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Session;
using DeepL.Models.SleepMode;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;

namespace DeepL.Models.Oidc;

internal sealed class IdentityManager : IIdentityManager
{
    public IdentityManager(
        IOidcService oidcService,
        IAccountRpcService accountRpcService,
        IIdentityTokenSetter identityTokenSetter,
        ICurrentIdentity currentIdentity,
        ISessionManager sessionManager,
        ICurrentUser currentUser,
        ICurrentUserSetter currentUserSetter,
        IEventPublisher eventPublisher,
        ISleepMode sleepMode,
        ILogger logger,
        IUserConfigurationHandling userConfigurationHandling,
        UserBuilder userBuilder,
        IDateTimeOffsetSource dateTimeOffsetSource)
    {
        this.oidcService = oidcService;
        this.accountRpcService = accountRpcService;
        this.identityTokenSetter = identityTokenSetter;
        this.currentIdentity = currentIdentity;
        this.currentUser = currentUser;
        this.currentUserSetter = currentUserSetter;
        this.eventPublisher = eventPublisher;
        this.sleepMode = sleepMode;
        this.logger = logger;
        this.userConfigurationHandling = userConfigurationHandling;
        this.userBuilder = userBuilder;
        this.dateTimeOffsetSource = dateTimeOffsetSource;

        // Tying the signal subject to compositeDisposable ends it together with the constructor
        // subscriptions on Dispose.
        refreshUserDataSignals.DisposeLaterBy(compositeDisposable);

        // Each new session id is reported as an InitialLogin statistic, but only while a
        // non-anonymous user is set.
        sessionManager.ObserveSessionId
            .Where(_ => !currentUser.User.IsAnonymous)
            .Subscribe(_ => SendAccountStatistic(OidcStatistic.Action.InitialLogin))
            .DisposeLaterBy(compositeDisposable);

        // An empty refresh token showing up while a non-anonymous user is still set means the
        // session was lost outside this class. If clearing tokens here emits an empty token,
        // ClearCurrentUserAndTokens has already made the user anonymous, so this handler does not
        // fire a second time.
        currentIdentity.ObserveRefreshTokenChanges
            .Where(refreshToken => refreshToken.IsEmpty())
            .Where(_ => !currentUser.User.IsAnonymous)
            .Subscribe(_ =>
            {
                logger.Info(
                    @"Loss of refresh token detected (involuntary logout). Setting user to anonymous.");
                SetCurrentUser(AnonymousUser.AnonymousOffline);
            })
            .DisposeLaterBy(compositeDisposable);

        // Only access-token changes flagged as involuntary logouts are counted, as Token401
        // statistics.
        currentIdentity.ObserveAccessTokenChanges
            .Where(accessToken => accessToken.IsInvoluntarilyLogout())
            .Subscribe(_ => SendAccountStatistic(OidcStatistic.Action.Token401))
            .DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// Minimum delay before the scheduled user refresh; see
    /// DetermineRefreshUserFeaturesScheduledTime.
    /// </summary>
    private static readonly TimeSpan refreshUserInformationInterval = TimeSpan.FromMinutes(5);
    /// <summary>
    /// Serves both as the local cancellation timeout and as the duration passed to the RPC.
    /// </summary>
    private static readonly TimeSpan anonymousUserFeaturesDuration = TimeSpan.FromSeconds(3);

    /// <summary>
    /// Never throws, because every exception is caught, logged and ends with the user and tokens
    /// cleared. An empty refresh token returns early and leaves the current state untouched.
    /// </summary>
    public async Task InitializeAsync(RefreshToken refreshToken)
    {
        try
        {
            logger.Info(@"Initial Login: Start");
            if (refreshToken.IsEmpty())
            {
                logger.Info(@"Initial Login: Stopped. No refresh token provided.");
                return;
            }

            logger.Info(@"Initial Login: Setting refresh token");
            // The refresh token must be in place first, so that GetOrRefreshAccessTokenAsync has
            // something to refresh with.
            identityTokenSetter.SetRefreshToken(refreshToken);
            // All of startup shares one 20-second budget, user building included. When it runs
            // out, the resulting OperationCanceledException reaches the general catch and is
            // reported as StartupFailed.
            using var cancellationTokenSource = new System.Threading.CancellationTokenSource();
            cancellationTokenSource.CancelAfter(TimeSpan.FromSeconds(20));
            var cancellationToken = cancellationTokenSource.Token;

            logger.Info(@"Initial Login: Setting access token");
            var accessToken = userConfigurationHandling.LoadAccessToken();
            // A stored access token is used without asking the backend. A new one is requested
            // only when none is stored.
            if (!accessToken.IsEmpty())
            {
                logger.Info(@"Initial Login: Loaded stored access token.");
                identityTokenSetter.SetAccessToken(accessToken);
            }
            else
            {
                logger.Info(@"Initial Login: No stored access token. Requesting new from backend.");
                accessToken = await currentIdentity.GetOrRefreshAccessTokenAsync(false, cancellationToken);
                if (accessToken.IsEmpty())
                {
                    logger.Info(
                        @"Initial Login: Could not retrieve access token from backend. Initial login stopped.");
                    ClearCurrentUserAndTokens(AccessTokenReason.InitialLoadFailed);
                    return;
                }
            }

            logger.Info(@"Initial Login: Loading stored user data");
            var user = userConfigurationHandling.LoadUser();
            // Stored user data takes priority. The tokens are used to build a user only when
            // nothing is stored.
            if (user is null)
            {
                logger.Info(@"Initial Login: Loading stored user data failed. Checking tokens.");
                user = await userBuilder.FromTokensAsync(accessToken, refreshToken, cancellationToken);
            }

            // Besides publishing the user, this starts the polling for it.
            SetCurrentUser(user);

            SendAccountStatistic(OidcStatistic.Action.StartupSuccess);

            logger.Info(@"Initial Login: Finished.");
        }
        catch (UserDataRefreshException ex)
        {
            // Unlike the general catch below, this path sends no StartupFailed statistic.
            ClearCurrentUserAndTokens(AccessTokenReason.InitialLoadFailed);
            logger.Warning(@"Initial Login: Failed due to failed user data recovery: {Exception}", ex);
        }
        catch (Exception ex)
        {
            SendAccountStatistic(OidcStatistic.Action.StartupFailed);

            ClearCurrentUserAndTokens(AccessTokenReason.InitialLoadFailed);
            logger.Warning(@"Initial Login: Failed: {Exception}", ex);
        }
    }

    /// <summary>
    /// Interactive login. Exceptions from AuthorizationImplAsync reach the caller unchanged.
    /// </summary>
    public Task AuthorizeAsync(
        AuthorizationInfo authorizationInfo,
        bool useExternalBrowser = false,
        CancellationToken cancellationToken = default)
    {
        return
            AuthorizationImplAsync(
                () => oidcService.AuthorizeAsync(
                    authorizationInfo,
                    useExternalBrowser,
                    cancellationToken),
                cancellationToken);
    }

    /// <summary>
    /// Unlike AuthorizeAsync, this swallows every failure, cancellation included, and only logs it.
    /// </summary>
    public async Task LoginAsync(string username, System.Security.SecureString password, CancellationToken cancellationToken = default)
    {
        try
        {
            logger.Info(@"Non-interactive login: Start");
            await
                AuthorizationImplAsync(
                    () => oidcService.LoginAsync(username, password, cancellationToken),
                    cancellationToken);
            logger.Info(@"Non-interactive login finished");
        }
        catch (Exception ex)
        {
            // AuthorizationImplAsync has already cleared with its own reason. This second clear
            // makes LoginFailed the last reason passed.
            ClearCurrentUserAndTokens(AccessTokenReason.LoginFailed);
            logger.Warning(@"Non-interactive login: Failed: {Exception}", ex);
        }
    }

    /// <summary>
    /// Turns the result codes of the given OIDC action into exceptions, so that a single set of
    /// catch blocks handles every failure; on success it stores the tokens and the built user. Each
    /// failure clears the user and tokens and rethrows, so callers see OperationCanceledException,
    /// ExternalBrowserLoginException or LoginException.
    /// </summary>
    private async Task AuthorizationImplAsync(
        Func<Task<AuthorizationResult>> authorizationAction,
        CancellationToken cancellationToken = default)
    {
        try
        {
            currentIdentity.ApproveInvoluntarilyLogoutReason();
            logger.Info(@"Start user authorization");
            var authorizationResult = await authorizationAction();
            logger.Info(
                @"User authorization done (isError={IsError}, error={Error})",
                authorizationResult.IsError,
                authorizationResult.Error);

            // Cancellation and external-browser errors are checked before the generic IsError
            // test, which would otherwise turn them into a plain LoginException.
            if (authorizationResult.Error is AuthorizationError.UserCancelled)
            {
                throw new OperationCanceledException();
            }

            if (authorizationResult.Error is AuthorizationError.ExternalBrowserError)
            {
                throw new ExternalBrowserLoginException();
            }

            if (authorizationResult.IsError)
            {
                // The message carries the error code in parentheses followed by the error text.
                // The invalid_grant filter below searches this message.
                throw new LoginException($"({authorizationResult.Error}){authorizationResult.ErrorText}");
            }

            logger.Info(@"Setting tokens");
            // Tokens are stored before the user is built. If building then fails, the catch blocks
            // clear them again.
            identityTokenSetter.SetTokens(
                new RefreshToken(authorizationResult.RefreshToken, authorizationResult.IdentityToken),
                new AccessToken(authorizationResult.AccessToken, AccessTokenReason.Login,
                    authorizationResult.AccessTokenExpiration));

            var user = await
                userBuilder.FromLoginResultAsync(authorizationResult, cancellationToken);

            SetCurrentUser(user);

            // Sent after SetCurrentUser, so SendAccountStatistic attaches the new user's id.
            SendAccountStatistic(OidcStatistic.Action.Login);
            SendAccountStatistic(OidcStatistic.Action.FirstLoginSuccessful);

            logger.Info(@"User authorization finished.");
        }
        catch (UserDataRefreshException e)
        {
            // Wrapped so that callers see a LoginException.
            ClearCurrentUserAndTokens(AccessTokenReason.LoginFailed);
            logger.Warning(@"Authorization failed due to failed user data retrieval: {Exception}", e);
            throw new LoginException(e);
        }
        catch (OperationCanceledException)
        {
            logger.Info(@"User authorization failed. User cancelled.");
            ClearCurrentUserAndTokens(AccessTokenReason.LoginCancelled);
            throw;
        }
        catch (ExternalBrowserLoginException e)
        {
            logger.Warning(
                @"User authorization failed: external browser could not be opened: {Exception}",
                e);
            ClearCurrentUserAndTokens(AccessTokenReason.LoginCancelled);
            throw;
        }
        catch (LoginException e) when (e.Message.Contains(@"invalid_grant", StringComparison.OrdinalIgnoreCase))
        {
            logger.Warning(@"User authorization failed: invalid_grant: {Exception}", e);
            ClearCurrentUserAndTokens(AccessTokenReason.LoginCancelled);
            throw;
        }
        catch (Exception ex) when (ex.IsHttp2Issue() || ex.IsSslIssue())
        {
            // HTTP/2 is checked first, so an exception that matches both checks is logged as
            // HTTP/2.
            var connectionKind = ex.IsHttp2Issue() ? @"HTTP/2" : @"SSL";
            logger.Warning(@"User authorization failed: unable to establish {ConnectionKind} connection: {Exception}",
                connectionKind, ex);
            ClearCurrentUserAndTokens(AccessTokenReason.LoginCancelled);
            // An existing LoginException is passed on as it is rather than wrapped inside another
            // one.
            throw (ex is LoginException) ? ex : new LoginException(ex);
        }
        catch (Exception ex)
        {
            logger.Error(@"User authorization failed due to exception: {Exception}", ex);
            ClearCurrentUserAndTokens(AccessTokenReason.LoginCancelled);
            throw (ex is LoginException) ? ex : new LoginException(ex);
        }
    }

    /// <summary>
    /// User cancellation is rethrown without clearing anything, so the user stays signed in. Any
    /// other failure, a LogoutException from an error result included, still clears the user and
    /// tokens locally and is swallowed.
    /// </summary>
    public async Task LogoutAsync(bool useExternalBrowser = false, CancellationToken cancellationToken = default)
    {
        try
        {
            // Refresh the userfeatures in Anonymous mode, because they may have changed by registering a user in the browser.
            await TryRefreshAnonymousUserFeaturesAsync();

            logger.Info(@"Start user logout");
            var authorizationResult = await
                oidcService.LogoutAsync(currentIdentity.RefreshToken, useExternalBrowser, cancellationToken);
            logger.Info(
                @"User logout done (isSuccess={Success}, error={Error})",
                authorizationResult.IsError,
                authorizationResult.Error);

            // An OperationCanceledException raised here skips the clearing, because its catch only
            // logs and rethrows.
            if (authorizationResult.Error is LogoutError.UserCancelled)
            {
                throw new OperationCanceledException();
            }

            if (authorizationResult.IsError)
            {
                throw new LogoutException($"({authorizationResult.Error}){authorizationResult.ErrorText}");
            }

            logger.Info(@"Clearing tokens");
            ClearCurrentUserAndTokens(AccessTokenReason.Logout);

            SendAccountStatistic(OidcStatistic.Action.Logout);

            periodicChecksOfActiveLogin.Disposable = System.Reactive.Disposables.Disposable.Empty;
            logger.Info(@"User logout finished.");
        }
        catch (OperationCanceledException)
        {
            logger.Info(@"User logout failed. User cancelled.");
            throw;
        }
        catch (Exception ex)
        {
            logger.Error(@"User logout failed due to exception: {Exception}", ex);
            // Even when the server-side logout fails, the local session is ended.
            ClearCurrentUserAndTokens(AccessTokenReason.Logout);
        }
    }

    /// <summary>
    /// After Dispose this does nothing, so late async completions cannot publish a user. Every call
    /// in this class keeps updatePolling true, so each change of user rebuilds the polling,
    /// including the changes made by the polling pipeline itself.
    /// </summary>
    private void SetCurrentUser(IUser user, bool updatePolling = true)
    {
        if (isDisposed)
        {
            return;
        }

        currentUserSetter.User = user;
        if (updatePolling)
        {
            UpdatePolling();
        }
    }

    /// <summary>
    /// The user is reset before the tokens are cleared; the refresh-token handler in the
    /// constructor relies on this order.
    /// </summary>
    private void ClearCurrentUserAndTokens(AccessTokenReason accessTokenReason)
    {
        SetCurrentUser(AnonymousUser.AnonymousOffline);
        identityTokenSetter.ClearTokens(accessTokenReason);
    }

    /// <summary>
    /// At most one pipeline runs at a time, because the previous one is disposed first. For an
    /// AnonymousUser nothing further is started.
    /// </summary>
    private void UpdatePolling()
    {
        periodicChecksOfActiveLogin.Disposable = System.Reactive.Disposables.Disposable.Empty;
        if (currentUser.User is AnonymousUser)
        {
            return;
        }

        var compositeDisposable = new CompositeDisposable();
        // Despite its name, this holds only the latest CancellationDisposable. Replacing it
        // cancels an update still in flight, and disposing the pipeline cancels the current one.
        var cancellationToken = new SerialDisposable().DisposeLaterBy(compositeDisposable);

        // There are three triggers: a one-shot timer, waking from sleep (after 10 seconds), and
        // TriggerRefreshUserData signals, of which only the first within 500 ms passes. The timer
        // fires once, but because the subscriber calls SetCurrentUser, which rebuilds this
        // pipeline, a new timer is scheduled after each refresh.
        Observable
            .Timer(DetermineRefreshUserFeaturesScheduledTime())
            .SelectUnit()
            .Merge(sleepMode.ObserveWakeUp.Delay(TimeSpan.FromSeconds(10)))
            .Merge(refreshUserDataSignals.ThrottleFirst(TimeSpan.FromMilliseconds(500)))
            .Select(_ =>
            {
                // Assigning the new disposable cancels the previous trigger's update. That update
                // then fails inside UpdateUser and returns the old user.
                var cancellationDisposable = new CancellationDisposable();
                cancellationToken.Disposable = cancellationDisposable;
                return cancellationDisposable;
            })
            .SelectMany(
                async cancellationDisposable =>
                    await UpdateUser(cancellationDisposable.Token)
            )
            .Subscribe(user => SetCurrentUser(user))
            .DisposeLaterBy(compositeDisposable);

        this.periodicChecksOfActiveLogin.Disposable = compositeDisposable;
    }

    /// <summary>
    /// The refresh is set for one minute before the features expire, but never earlier than five
    /// minutes from now. If the features expire in 30 minutes, the refresh comes in 29. If they
    /// expire in 3 minutes, 2 is less than 5, so the refresh comes in 5.
    /// </summary>
    private DateTimeOffset DetermineRefreshUserFeaturesScheduledTime()
    {
        var scheduledTime = dateTimeOffsetSource.UtcNow.Add(refreshUserInformationInterval);
        var expiryTime = currentUser.User.UserFeatures.ExpiryTimeStamp.AddMinutes(-1);
        if (expiryTime < scheduledTime)
        {
            expiryTime = scheduledTime;
        }

        logger.Info($"Next user features refresh at {expiryTime}");

        return expiryTime;
    }

    /// <summary>
    /// Never throws. On any failure, cancellation included, it returns the user that was current
    /// when it started, and the pipeline sets that user again.
    /// </summary>
    private async Task<IUser> UpdateUser(CancellationToken cancellationToken)
    {
        var oldUser = currentUser.User;
        try
        {
            logger.Info(@"Start updating of user information of {User}", oldUser);
            var loadedUser = await userBuilder.FromUserAsync(oldUser, cancellationToken);
            logger.Info(@"Finished updating of user information. User is {User}", loadedUser.ToString() ?? string.Empty);
            return loadedUser;
        }
        catch (Exception ex)
        {
            logger.Warning(@"Failed updating of user: {Exception}", ex);
            return oldUser;
        }
    }

    /// <summary>
    /// A signal has an effect only while a polling pipeline is subscribed, that is while a
    /// non-anonymous user is set; otherwise the Subject drops it.
    /// </summary>
    public void TriggerRefreshUserData()
    {
        refreshUserDataSignals.OnNextUnit();
    }

    /// <summary>
    /// A null result, whether from failure or timeout, leaves the shared anonymous features
    /// unchanged.
    /// </summary>
    private async Task TryRefreshAnonymousUserFeaturesAsync()
    {
        var anonymousUserFeatures = await TryGetAnonymousUserFeaturesAsync();
        if (anonymousUserFeatures is not null)
        {
            CurrentUser.anonymousUser.UpdateUserFeatures(anonymousUserFeatures);
        }
    }

    private async Task<UserFeatures?> TryGetAnonymousUserFeaturesAsync()
    {
        try
        {
            // The source cancels after the same three seconds that are passed to the RPC.
            using var cancellationTokenSource = new System.Threading.CancellationTokenSource(anonymousUserFeaturesDuration);
            return await
                accountRpcService.GetAnonymousUserFeaturesAsync(
                    anonymousUserFeaturesDuration,
                    cancellationTokenSource.Token);
        }
        catch (OperationCanceledException)
        {
            // Both cancellation and any other failure give null, so this step never stops a
            // logout.
            logger.Warning(@"Cancelled determining anonymous userfeatures");
            return null;
        }
        catch (Exception ex)
        {
            logger.Warning(@"Could not determine anonymous userfeatures: {Exception}", ex);
            return null;
        }
    }

    private void SendAccountStatistic(OidcStatistic.Action action)
    {
        // Reads the current user at call time, so a statistic carries whoever is set when it is
        // sent; for anonymous users AccountId stays null.
        eventPublisher.Publish(new OidcStatistic(action) { AccountId = currentUser.User.IsAnonymous ? null : currentUser.User.UserId });
    }

    /// <summary>
    /// Once isDisposed is set, SetCurrentUser ignores late completions.
    /// </summary>
    public void Dispose()
    {
        compositeDisposable.Dispose();
        isDisposed = true;
    }

    private readonly IOidcService oidcService;
    private readonly IAccountRpcService accountRpcService;
    private readonly IIdentityTokenSetter identityTokenSetter;
    private readonly ICurrentIdentity currentIdentity;
    private readonly ICurrentUserSetter currentUserSetter;
    private readonly ICurrentUser currentUser;
    private readonly IEventPublisher eventPublisher;
    private readonly ISleepMode sleepMode;
    private readonly ILogger logger;
    private readonly IUserConfigurationHandling userConfigurationHandling;
    private readonly UserBuilder userBuilder;
    private readonly IDateTimeOffsetSource dateTimeOffsetSource;
    /// <summary>
    /// Refresh requests from TriggerRefreshUserData, consumed by the polling pipeline.
    /// </summary>
    private readonly Subject<Unit> refreshUserDataSignals = new();
    private readonly CompositeDisposable compositeDisposable = new();
    /// <summary>
    /// Holds the current polling pipeline, and assigning a new value disposes the old one.
    /// </summary>
    private readonly SerialDisposable periodicChecksOfActiveLogin = new();
    private bool isDisposed;
}

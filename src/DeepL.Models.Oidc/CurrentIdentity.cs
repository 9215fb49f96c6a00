/*
 * Keeps the current access token and refresh token in reactive subjects, publishing every change
 * to subscribers and answering token requests. GetOrRefreshAccessTokenAsync lets one caller at a
 * time through a semaphore, returns the cached access token when it is still usable, and otherwise
 * renews it through the OIDC service. A renewal that fails clears both tokens, while a cancelled
 * renewal leaves them untouched. Setting an access token also copies its organization and cell
 * claims onto the current user object.
 */
using DeepL.Models.Oidc.Api;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;

namespace DeepL.Models.Oidc;

#pragma warning disable MA0046 // Use EventHandler<T> to declare events
internal sealed class CurrentIdentity : ICurrentIdentity, IIdentityTokenSetter
{
    private readonly IDateTimeOffsetSource dateTimeOffsetSource;
    private readonly IOidcService oidcService;
    private readonly ILogger logger;
    private readonly ICurrentUser currentUser;

    /// <summary>
    /// AsObservable hides the subject so subscribers can't push values, and being a BehaviorSubject
    /// each new subscriber first receives the current token.
    /// </summary>
    public IObservable<AccessToken> ObserveAccessTokenChanges => accessTokenSubject.AsObservable();

    private readonly BehaviorSubject<AccessToken> accessTokenSubject = new(AccessToken.None);

    public IObservable<RefreshToken> ObserveRefreshTokenChanges => refreshTokenSubject.AsObservable();

    public RefreshToken RefreshToken => refreshTokenSubject.Value;
    private readonly BehaviorSubject<RefreshToken> refreshTokenSubject = new(RefreshToken.None);

    public bool HasRefreshToken => !RefreshToken.IsEmpty();

    /// <summary>
    /// Capacity one serializes refreshes; a caller waiting here re-reads the token once inside, so
    /// it usually reuses a token the previous holder just renewed instead of calling the server
    /// again.
    /// </summary>
    private readonly SemaphoreSlim accessTokenRefreshSemaphore = new(1, 1);

    public CurrentIdentity(
        IDateTimeOffsetSource dateTimeOffsetSource,
        IOidcService oidcService,
        ILogger logger,
        ICurrentUser currentUser)
    {
        this.dateTimeOffsetSource = dateTimeOffsetSource;
        this.oidcService = oidcService;
        this.logger = logger;
        this.currentUser = currentUser;
    }

    public Task<AccessToken> GetOrRefreshAccessTokenAsync(bool forceRenewFromServer = false, CancellationToken cancellationToken = default)
    {
        return GetOrRefreshAccessTokenImplAsync(forceRenewFromServer: forceRenewFromServer, cancellationToken: cancellationToken);
    }

    public Task<AccessToken> GetOrRefreshAccessTokenAsync(TimeSpan expirationThreshold, bool forceRenewFromServer = false, CancellationToken cancellationToken = default)
    {
        return GetOrRefreshAccessTokenImplAsync(expirationThreshold: expirationThreshold, forceRenewFromServer: forceRenewFromServer, cancellationToken: cancellationToken);
    }

    private async Task<AccessToken>
        GetOrRefreshAccessTokenImplAsync(
            TimeSpan? expirationThreshold = null,
            bool forceRenewFromServer = false,
            CancellationToken cancellationToken = default)
    {
        logger.Info("Start refreshing access token. Waiting for semaphore (Thread {Thread})", Thread.CurrentThread.ManagedThreadId);
        // If cancelled while waiting, this throws before the try block, so Release is correctly
        // skipped for a semaphore never acquired.
        await accessTokenRefreshSemaphore.WaitAsync(cancellationToken);
        logger.Info("Got semaphore (Thread {Thread})", Thread.CurrentThread.ManagedThreadId);
        try
        {
            AccessToken accessToken = GetAccessTokenWithoutRefresh();

            // Without a refresh token nothing can be renewed, so the cached token is returned even
            // when empty or expired; with one, a non-empty, unexpired token and no force flag also
            // skip the server call.
            if (HasRefreshToken &&
                (forceRenewFromServer ||
                 accessToken.IsEmpty() ||
                 accessToken.IsExpired(dateTimeOffsetSource.Now, expirationThreshold)))
                accessToken = await RenewAccessTokenAsync(cancellationToken);

            return accessToken;
        }
        finally
        {
            logger.Info("Release semaphore (Thread {Thread})", Thread.CurrentThread.ManagedThreadId);
            accessTokenRefreshSemaphore.Release();
        }
    }

    private async Task<AccessToken> RenewAccessTokenAsync(CancellationToken cancellationToken)
    {
        try
        {
            logger.Info("Start renewing access token");

            // Sends both the current access token and the stored refresh token; the result is
            // mapped onto the subjects below rather than returned directly.
            RenewResult renewResult = await oidcService.RenewAsync(accessTokenSubject.Value, RefreshToken, cancellationToken);

            // NoAccess is tested before the general error check so it is recorded with its own
            // reason; any other error clears tokens with reason Unknown.
            if (renewResult.Error == RenewError.NoAccess)
            {
                logger.Warning("Could not refresh access token: {Error}", renewResult.Error);
                ClearTokens(DeepL.Models.Oidc.Api.AccessTokenReason.NoAccess);
            }
            else if (renewResult.IsError)
            {
                logger.Warning("Could not refresh access token due to response:", renewResult.ErrorText);
                ClearTokens(DeepL.Models.Oidc.Api.AccessTokenReason.Unknown);
            }
            else
            {
                // The refresh token is updated before the access token is published, so
                // access-token subscribers already see the matching refresh token.
                CheckForNewRefreshToken(renewResult);

                // A result whose Error is TransientError but is not flagged IsError lands here and
                // keeps the returned token, tagged NetworkError instead of Success.
                SetAccessToken(new AccessToken(
                    renewResult.AccessToken,
                    renewResult.Error == RenewError.TransientError
                        ? DeepL.Models.Oidc.Api.AccessTokenReason.NetworkError
                        : DeepL.Models.Oidc.Api.AccessTokenReason.Success,
                    renewResult.AccessTokenExpiration));

                logger.Info("Renewing access token finished");
            }
        }
        catch (OperationCanceledException ex)
        {
            // Cancellation only logs; the existing tokens stay in place and are returned below.
            logger.Warning("Could not refresh access token due to exception: {Exception}", ex);
        }
        catch (Exception ex)
        {
            // Any other exception is treated like an unknown server error and logs the user out by
            // clearing both tokens.
            logger.Error("Could not refresh access token due to exception: {Exception}", ex);
            ClearTokens(DeepL.Models.Oidc.Api.AccessTokenReason.Unknown);
        }

        // Whichever branch ran, the caller gets what the subject now holds: the new token, an
        // empty one with a reason, or the unchanged one after cancellation.
        return accessTokenSubject.Value;
    }

    /// <summary>
    /// Replaces only the parts the server actually sent; e.g. a new refresh token with no identity
    /// token yields RefreshToken(newRefresh, existing IdentityToken), and a lone identity token
    /// keeps the existing refresh token string.
    /// </summary>
    private void CheckForNewRefreshToken(RenewResult renewResult)
    {
        if (renewResult?.IsNewRefreshToken == true && renewResult.NewRefreshToken != null)
        {
            if (renewResult?.IsNewIdentityToken == true && renewResult.NewIdentityToken != null)
            {
                SetRefreshToken(new RefreshToken(renewResult.NewRefreshToken, renewResult.NewIdentityToken));
                logger.Info("Renewed refresh token and identity token");
            }
            else
            {
                SetRefreshToken(new RefreshToken(renewResult.NewRefreshToken, RefreshToken.IdentityToken));
                logger.Info("Renewed refresh token");
            }
        }
        else if (renewResult?.IsNewIdentityToken == true && renewResult.NewIdentityToken != null)
        {
            SetRefreshToken(new RefreshToken(RefreshToken.Token, renewResult.NewIdentityToken));
            logger.Info("Renewed identity token");
        }
    }

    public AccessToken GetAccessTokenWithoutRefresh()
    {
        return accessTokenSubject.Value;
    }

    /// <summary>
    /// Refresh token first, so by the time access-token subscribers run, HasRefreshToken already
    /// reflects the new state.
    /// </summary>
    public void SetTokens(RefreshToken refreshToken, AccessToken accessToken)
    {
        SetRefreshToken(refreshToken);
        SetAccessToken(accessToken);
    }

    /// <summary>
    /// Access token is cleared first, so its subscribers still see the old refresh token while
    /// reacting to the logout reason.
    /// </summary>
    public void ClearTokens(DeepL.Models.Oidc.Api.AccessTokenReason reason)
    {
        ClearAccessToken(reason);
        ClearRefreshToken();
    }

    public void SetAccessToken(AccessToken accessToken)
    {
        // Values equal under AccessToken's == are not republished and don't touch the user's
        // organisation or cell.
        if (accessTokenSubject.Value == accessToken)
            return;

        logger.Info("Setting access token (isEmpty={Empty}, reason={Reason})", accessToken.IsEmpty(), accessToken.Reason);
        accessTokenSubject.OnNext(accessToken);
        logger.Info("Setting access token finished");

        // Only a concrete User is updated; OrganisationId is filled once when empty, while
        // AssignedCell is overwritten on every new token, with a missing claim becoming an empty
        // string.
        if (currentUser.User is User user)
        {
            if (string.IsNullOrEmpty(user.OrganisationId))
                user.OrganisationId = oidcService.GetAccessTokenData(accessToken, "organizationId") ?? string.Empty;
            user.AssignedCell = oidcService.GetAccessTokenData(accessToken, "assignedCell") ?? string.Empty;
        }
    }

    private void ClearAccessToken(DeepL.Models.Oidc.Api.AccessTokenReason reason)
    {
        // Skips only when already empty with the same reason; an empty token with a different
        // reason is republished so subscribers learn the new reason.
        if (accessTokenSubject.Value.Token == string.Empty && accessTokenSubject.Value.Reason == reason)
            return;

        logger.Info("Clearing access token (reason={Reason})", reason);
        accessTokenSubject.OnNext(AccessToken.CreateEmpty(reason));
        logger.Info("Clearing access token finished");
    }

    /// <summary>
    /// When the current token counts as an involuntary logout, it is replaced by a fresh empty
    /// token with that reason, notifying subscribers once more.
    /// </summary>
    public void ApproveInvoluntarilyLogoutReason()
    {
        if (accessTokenSubject.Value.IsInvoluntarilyLogout())
        {
            logger.Info("Approving involuntary logout in access token");
            accessTokenSubject.OnNext(AccessToken.CreateEmpty(DeepL.Models.Oidc.Api.AccessTokenReason.InvoluntarilyLogout));
            logger.Info("Approving involuntary logout in access token finished");
        }
    }

    public void SetRefreshToken(RefreshToken refreshToken)
    {
        if (refreshTokenSubject.Value == refreshToken)
            return;

        logger.Info("Setting refresh token (isEmpty={Empty})", refreshToken.IsEmpty());
        refreshTokenSubject.OnNext(refreshToken);
        logger.Info("Setting refresh token finished", refreshToken.IsEmpty());
    }

    private void ClearRefreshToken()
    {
        // An already empty refresh token is not republished, so repeated clears stay silent.
        if (refreshTokenSubject.Value.Token == string.Empty)
            return;

        logger.Info("Clearing refresh token");
        refreshTokenSubject.OnNext(RefreshToken.CreateEmpty());
        logger.Info("Clearing refresh token finished");
    }

    /// <summary>
    /// Completes nothing explicitly; disposing the subjects ends them, so later Set or Clear calls
    /// on this instance would fail.
    /// </summary>
    public void Dispose()
    {
        refreshTokenSubject.Dispose();
        accessTokenSubject.Dispose();
    }
}

/*
 * Runs OpenID Connect browser sign-in, password login, token renewal and logout against endpoints
 * obtained through a discovery step. An OidcClient is built from the discovery data when first
 * needed and then cached. A proxy-change notification clears the cached client, so the next
 * operation rebuilds it. The four public async operations each hold a single-permit semaphore, so
 * they run one at a time and cannot interleave with clearing the client. Library results are
 * mapped to the app's own result types, with claims taken from the identity and fields read from
 * the access token's JWT payload.
 */
using DeepL.Models.Configuration;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Proxy;
using DeepL.Models.Routing;
using DeepL.Rpc.Oidc.Browser;
using DeepL.Rpc.Oidc.Discovery;
using DeepL.Rpc.Oidc.Legacy;
using DeepL.Rpc.Oidc.NonInteractive;
using DeepL.Utilities.Constants;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Url;
using IdentityModel.Client;
using IdentityModel.OidcClient;
using Microsoft.IdentityModel.JsonWebTokens;
using System.Net.Http;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Security;
using LogoutResult = DeepL.Models.Oidc.LogoutResult;

namespace DeepL.Rpc.Oidc;

internal sealed class OidcService : IOidcService
{
    /// <summary>
    /// Registered with an empty default in the constructor and read only once there, so a later
    /// change takes effect only in a new instance.
    /// </summary>
    internal const string SsoDomainAppConfigKey = "login.sso.domain";

    private readonly CompositeDisposable compositeDisposable = new();

    private readonly IOidcBrowserStrategyFactory oidcBrowserStrategyFactory;
    private readonly Lazy<INonInteractiveLogin> nonInteractiveLogin;
    private readonly IOidcRouteConfiguration oidcRouteConfiguration;
    private readonly IOidcBrowser oidcBrowser;
    private readonly ILogger logger;
    private readonly IOidcHttpClientFactory oidcHttpClientFactory;
    private readonly IRenewTokenHandler renewTokenHandler;
    private readonly IRenewLegacyTokenHandler renewLegacyTokenHandler;
    private readonly ILegacyRenewRequester legacyRenewRequester;
    private readonly IOidcDiscovery oidcDiscovery;
    private readonly string ssoDomain;

    /// <summary>
    /// The semaphore is not reentrant. Code that holds it must not call anything that waits on it
    /// again, such as InvalidateOidcClient, or it blocks itself.
    /// </summary>
    private readonly SemaphoreSlim oidcSemaphore = new(1, 1);

    /// <summary>
    /// Stays null until the first build and returns to null after a proxy change.
    /// GetOrBuildOidcClientAsync refills it.
    /// </summary>
    private OidcClient cachedOidcClient;
    /// <summary>
    /// Set only after the remote update succeeds. If the update throws, the flag stays false, but
    /// the fallback client is cached, so the update is retried only after an invalidation.
    /// </summary>
    private bool updatedFromRemote;

    /// <summary>
    /// Blocks synchronously on building the client and does not take the semaphore. The endpoint
    /// already includes any SSO domain query.
    /// </summary>
    internal string LoginEndpoint => GetOrBuildOidcClient().Options.ProviderInformation.AuthorizeEndpoint;

    public OidcService(IAppConfiguration appConfiguration, IAppConfigurationRegistry appConfigurationRegistry,
        IOidcBrowserStrategyFactory oidcBrowserStrategyFactory, IOidcRouteConfiguration oidcRouteConfiguration,
        IOidcBrowser oidcBrowser, ILogger logger, IOidcHttpClientFactory oidcHttpClientFactory,
        IInstanceProxyHandling instanceProxyHandling, IRenewTokenHandler renewTokenHandler,
        IRenewLegacyTokenHandler renewLegacyTokenHandler, ILegacyRenewRequester legacyRenewRequester,
        IHaveBackgroundScheduler haveBackgroundScheduler, IOidcDiscovery oidcDiscovery,
        Lazy<INonInteractiveLogin> nonInteractiveLogin)
    {
        this.oidcBrowserStrategyFactory = oidcBrowserStrategyFactory;
        this.oidcRouteConfiguration = oidcRouteConfiguration;
        this.oidcBrowser = oidcBrowser;
        this.logger = logger;
        this.oidcHttpClientFactory = oidcHttpClientFactory;
        this.renewTokenHandler = renewTokenHandler;
        this.renewLegacyTokenHandler = renewLegacyTokenHandler;
        this.legacyRenewRequester = legacyRenewRequester;
        this.oidcDiscovery = oidcDiscovery;
        this.nonInteractiveLogin = nonInteractiveLogin;

        appConfigurationRegistry.RegisterAppConfigurationSetting<string>(SsoDomainAppConfigKey, string.Empty, true);
        // A null setting stays null, and a whitespace-only value trims to empty.
        // BuildOidcClientAsync treats both as meaning no SSO domain.
        ssoDomain = appConfiguration.GetValue<string>(SsoDomainAppConfigKey)?.Trim();

        // InvalidateOidcClient waits on the semaphore synchronously, so it runs on the background
        // scheduler and may sit there until an operation in progress releases the semaphore.
        instanceProxyHandling.ObserveChange
            .ObserveOn(haveBackgroundScheduler.BackgroundScheduler)
            .Subscribe(_ => { InvalidateOidcClient(); })
            .DisposeLaterBy(compositeDisposable);
    }

    public async Task<AuthorizationResult> AuthorizeAsync(AuthorizationInfo authorizationInfo,
        bool useExternalBrowser = false, CancellationToken cancellationToken = default)
    {
        // If cancellation fires while waiting, the exception is raised before the try block, so
        // Release is correctly skipped for a permit that was never taken.
        await oidcSemaphore.WaitAsync(cancellationToken);

        try
        {
            var oidcClient = await GetOrBuildOidcClientAsync(cancellationToken);

            logger.Info("OIDC login started (external={External})", useExternalBrowser);
            // The browser strategy is created for each call from useExternalBrowser and is bound
            // to the current cached client.
            var oidcLoginResult =
                await oidcBrowserStrategyFactory
                    .Create(oidcClient, useExternalBrowser)
                    .AuthorizeAsync(authorizationInfo, cancellationToken);
            logger.Info("OIDC login finished (isSuccess={Success}, error={Error})", !oidcLoginResult.IsError,
                oidcLoginResult.Error);

            return BuildLoginResult(oidcLoginResult);
        }
        finally
        {
            oidcSemaphore.Release();
        }
    }

    public async Task<AuthorizationResult> LoginAsync(string username, SecureString password,
        CancellationToken cancellationToken = default)
    {
        await oidcSemaphore.WaitAsync(cancellationToken);

        try
        {
            var oidcClient = await GetOrBuildOidcClientAsync(cancellationToken);

            logger.Info("OIDC non-interactive login started");
            var loginResult =
                await nonInteractiveLogin.Value.LoginAsync(oidcClient, username, password, cancellationToken);
            logger.Info("OIDC non-interactive login finished (isSuccess={Success}, error={Error})", !loginResult.IsError,
                loginResult.Error);

            // Returned as the non-interactive login produced it, without going through
            // BuildLoginResult.
            return loginResult;
        }
        finally
        {
            oidcSemaphore.Release();
        }
    }

    /// <summary>
    /// Error is mapped only when IsError is set, while ErrorText keeps the raw string. A missing or
    /// non-GUID "sub" claim gives Guid.Empty. The organization and cell values come from the access
    /// token's payload, and an absent or unreadable value becomes an empty string.
    /// </summary>
    private AuthorizationResult BuildLoginResult(LoginResult oidcLoginResult)
    {
        return new AuthorizationResult
        {
            AccessToken = oidcLoginResult.AccessToken,
            AccessTokenExpiration = oidcLoginResult.AccessTokenExpiration,
            RefreshToken = oidcLoginResult.RefreshToken,
            IdentityToken = oidcLoginResult.IdentityToken,
            Error = oidcLoginResult.IsError ? MapLoginError(oidcLoginResult.Error) : AuthorizationError.None,
            ErrorText = oidcLoginResult.Error,
            AccountId = Guid.TryParse(GetClaimValueOrEmpty(oidcLoginResult, "sub"), out var id)
                ? id
                : Guid.Empty,
            UserName = GetClaimValueOrEmpty(oidcLoginResult, "name"),
            UserEmail = GetClaimValueOrEmpty(oidcLoginResult, "email"),
            OrganisationId = GetTokenData(oidcLoginResult.AccessToken, "organizationId") ?? string.Empty,
            AssignedCell = GetTokenData(oidcLoginResult.AccessToken, "assignedCell") ?? string.Empty
        };
    }

    /// <summary>
    /// Returns an empty string instead of null when there is no user principal or no claim of that
    /// type.
    /// </summary>
    private static string GetClaimValueOrEmpty(LoginResult oidcLoginResult, string claimType)
    {
        return oidcLoginResult.User == null
            ? string.Empty
            : oidcLoginResult.User.FindFirst(claimType)?.Value ?? string.Empty;
    }

    /// <summary>
    /// Example: "invalid_grant" maps to InvalidCredentials, and "UserCancel" maps to UserCancelled.
    /// Any other string, null included, falls to Other.
    /// </summary>
    private static AuthorizationError MapLoginError(string error)
    {
        return error switch
        {
            "access_denied" => AuthorizationError.InvalidCredentials,
            "invalid_grant" => AuthorizationError.InvalidCredentials,
            "expired_token" => AuthorizationError.InvalidCredentials,
            "UserCancel" => AuthorizationError.UserCancelled,
            "browser_error" => AuthorizationError.ExternalBrowserError,
            _ => AuthorizationError.Other
        };
    }

    /// <summary>
    /// Both handlers get a deferred request delegate instead of a finished result, so the handler
    /// decides whether and when the refresh request is actually sent.
    /// </summary>
    public async Task<RenewResult> RenewAsync(AccessToken currentAccessToken, RefreshToken refreshToken,
        CancellationToken cancellationToken = default)
    {
        await oidcSemaphore.WaitAsync(cancellationToken);

        try
        {
            var result = await GetOrBuildOidcClientAsync(cancellationToken);
            // The client is built or fetched before this check, so both branches use the same
            // cached client.
            if (IsLegacy(refreshToken))
            {
                return await renewLegacyTokenHandler.RenewAsync(currentAccessToken,
                    () => legacyRenewRequester.RequestRefreshTokenAsync(refreshToken,
                        string.Join(" ", scopes), result, cancellationToken));
            }
            else
            {
                return await renewTokenHandler.RenewAsync(currentAccessToken,
                    () => result.RefreshTokenAsync(refreshToken.Token, scope: string.Join(" ", scopes),
                        cancellationToken: cancellationToken));
            }
        }
        finally
        {
            oidcSemaphore.Release();
        }
    }

    public async Task<LogoutResult> LogoutAsync(RefreshToken refreshToken, bool useExternalBrowser = false,
        CancellationToken cancellationToken = default)
    {
        await oidcSemaphore.WaitAsync(cancellationToken);

        try
        {
            var oidcClient = await GetOrBuildOidcClientAsync(cancellationToken);

            logger.Info("OIDC logout started (external={External})", useExternalBrowser);
            var oidcLogout =
                await oidcBrowserStrategyFactory.Create(oidcClient, useExternalBrowser).LogoutAsync(refreshToken,
                    oidcClient.Options.ProviderInformation.EndSessionEndpoint, cancellationToken);
            logger.Info("OIDC logout finished (isSuccess={Success}, error={Error})", !oidcLogout.IsError,
                oidcLogout.Error);

            return BuildLogoutResult(oidcLogout);
        }
        finally
        {
            oidcSemaphore.Release();
        }
    }

    private static LogoutResult BuildLogoutResult(global::IdentityModel.OidcClient.LogoutResult result)
    {
        return new LogoutResult
        {
            Error = result.IsError ? MapLogoutError(result.Error) : LogoutError.None,
            ErrorText = result.Error
        };
    }

    /// <summary>
    /// Only a user cancellation gets its own value; any other error, null included, maps to Other.
    /// </summary>
    private static LogoutError MapLogoutError(string error)
    {
        return error switch
        {
            "UserCancel" => LogoutError.UserCancelled,
            _ => LogoutError.Other
        };
    }

    /// <summary>
    /// A refresh token whose identity token cannot be read counts as not legacy. The issuer must
    /// exactly equal one of two literal forms, one with the scheme and one without.
    /// </summary>
    private bool IsLegacy(RefreshToken refreshToken)
    {
        var refreshTokenData = DetermineJsonWebToken(refreshToken.IdentityToken);
        return refreshTokenData is not null && (refreshTokenData.Issuer.Equals("https://www.legacy-issuer.example") ||
                                                refreshTokenData.Issuer.Equals("www.legacy-issuer.example"));
    }

    public string GetRefreshTokenData(RefreshToken refreshToken, string type)
    {
        return GetTokenData(refreshToken.IdentityToken, type);
    }

    public string GetAccessTokenData(AccessToken accessToken, string type)
    {
        return GetTokenData(accessToken.Token, type);
    }

    /// <summary>
    /// Returns null when the string is not a readable JWT. Any exception thrown while reading the
    /// claim is logged as a warning and also turned into null, so callers see null rather than an
    /// exception.
    /// </summary>
    private string GetTokenData(string tokenString, string type)
    {
        try
        {
            var jwt = DetermineJsonWebToken(tokenString);
            if (jwt is not null)
            {
                return jwt.GetPayloadValue<string>(type);
            }
        }
        catch (Exception ex)
        {
            logger.Warning("Could not find payload type {Type} in token: {Exception}", type, ex);
        }

        return null;
    }

    /// <summary>
    /// CanReadToken filters out strings that are not JWTs before they are parsed. A parse exception
    /// is logged as an error and also yields null.
    /// </summary>
    private JsonWebToken DetermineJsonWebToken(string tokenString)
    {
        try
        {
            var handler = new JsonWebTokenHandler();
            return handler.CanReadToken(tokenString) ? handler.ReadJsonWebToken(tokenString) : null;
        }
        catch (Exception ex)
        {
            logger.Error("Could not read token: {Exception}", ex);
        }

        return null;
    }

    /// <summary>
    /// Builds only while the field is null. The async callers hold the semaphore, so they never
    /// build at the same time, but LoginEndpoint reaches this path without it.
    /// </summary>
    private async Task<OidcClient> GetOrBuildOidcClientAsync(CancellationToken cancellationToken = default!)
    {
        cachedOidcClient ??= await BuildOidcClientAsync(cancellationToken);
        return cachedOidcClient;
    }

    /// <summary>
    /// Blocks the calling thread until the build, including discovery, completes.
    /// </summary>
    private OidcClient GetOrBuildOidcClient()
    {
        return GetOrBuildOidcClientAsync().GetAwaiter().GetResult();
    }

    private async Task<OidcClient> BuildOidcClientAsync(CancellationToken cancellationToken = default)
    {
        var discoveryResult = await DiscoverAsync(cancellationToken);

        Url authorizationUrl = new Url(discoveryResult.AuthorizationEndpoint, false);
        // With a blank or null ssoDomain the discovered endpoint is used unchanged. Otherwise a
        // query built from SsoDomainUrlQuery is appended to it.
        var authorizationEndpoint = string.IsNullOrWhiteSpace(ssoDomain)
            ? authorizationUrl.FullPathWithQuery
            : authorizationUrl.AppendQuery(new SsoDomainUrlQuery(ssoDomain)).FullPathWithQuery;

        // Provider information is supplied directly from the discovery result, and the discovery
        // policy neither requires a key set nor checks the issuer name. With LoadProfile off,
        // login does not request the userinfo endpoint.
        var client = new OidcClient(new OidcClientOptions
        {
            ClientId = AppConstants.OidcClientId,
            RedirectUri = oidcRouteConfiguration.RedirectUrl.FullPathWithQuery,
            ProviderInformation = new ProviderInformation
            {
                IssuerName = AppConstants.OidcIssuerName,
                AuthorizeEndpoint = authorizationEndpoint,
                TokenEndpoint = discoveryResult.TokenEndpoint,
                EndSessionEndpoint = discoveryResult.EndSessionEndpoint
            },
            Policy = new Policy
            {
                Discovery = new DiscoveryPolicy
                {
                    RequireKeySet = false,
                    ValidateIssuerName = false
                }
            },
            Scope = string.Join(" ", scopes),
            LoadProfile = false,
            Browser = oidcBrowser,
            HttpClientFactory = oidcHttpClientFactory.GetCreationFunction()
        });

        logger.Info("OIDC client initialized");

        return client;
    }

    /// <summary>
    /// Any exception, including cancellation, is caught here and replaced by the default discovery
    /// result, so a client build does not fail because discovery failed.
    /// </summary>
    private async Task<OidcDiscoveryResult> DiscoverAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            logger.Info("Start discovering oidc data");
            if (!updatedFromRemote)
            {
                await oidcDiscovery.UpdateLocalFromRemoteAsync(cancellationToken);
                updatedFromRemote = true;
            }

            var result = await oidcDiscovery.DiscoverAsync(cancellationToken);
            logger.Info("Discovering oidc data finished: {Result}", result);
            return result;
        }
        catch (Exception ex)
        {
            logger.Error("Exception while discovering oidc data: {Exception}", ex);

            var result = OidcDiscoveryResult.Default;
            logger.Warning("Using fallback oidc data: {Result}", result);
            return result;
        }
    }

    /// <summary>
    /// Only clears the field. The next operation rebuilds the client and runs discovery again, but
    /// skips the remote update once it has succeeded.
    /// </summary>
    private void InvalidateOidcClient()
    {
        oidcSemaphore.Wait();

        try
        {
            cachedOidcClient = null;
        }
        finally
        {
            oidcSemaphore.Release();
        }
    }

    public void Dispose()
    {
        // The subscription ends before the semaphore is disposed, so no invalidation can start
        // after that.
        compositeDisposable.Dispose();
        oidcSemaphore.Dispose();
    }

    /// <summary>
    /// Joined with spaces, in this order, for the client scope and for both refresh paths.
    /// </summary>
    private static readonly string[] scopes =
    {
        "email", "idp", "offline_access", "openid", "profile", "service_level", "organization"
    };
}

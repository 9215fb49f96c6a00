/*
 * Runs an interactive login in the system browser. It subscribes for the next OIDC redirect data,
 * prepares login state with the OIDC client, decorates the start URL, opens it externally, then
 * awaits the redirect and lets the client process it. Off the live server, a configured developer
 * test authentication value is embedded into the URL handed to the browser, while the logged URL
 * stays plain. A browser that cannot be opened, or an error redirect, becomes a failed LoginResult
 * rather than an exception.
 */
namespace DeepL.Rpc.Oidc.Browser;

using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Oidc.OidcScheme;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Routing;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions.UriStringExtensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Process;
using DeepL.Utilities.Url;
using IdentityModel.OidcClient;

/// <summary>
///     Uses an external browser for the authorization process.
///     The response is sent via redirect/http callback.
/// </summary>
internal sealed class ExternalBrowserStrategy : AbstractBrowserStrategy, IContainerInstance
{
    public const string ExternalBrowserError = "browser_error";
    private readonly IdentityModel.OidcClient.OidcClient oidcClient;
    private readonly IOidcSchemeCallDelegation oidcSchemeCallDelegation;
    private readonly IServerInformation serverInformation;
    private readonly IReadDeveloperOptions readDeveloperOptions;
    private readonly ILogger logger;
    private readonly IProcessHelper processHelper;

    public ExternalBrowserStrategy(IdentityModel.OidcClient.OidcClient oidcClient, IOidcSchemeCallDelegation oidcSchemeCallDelegation, IServerInformation serverInformation, IReadDeveloperOptions readDeveloperOptions, ILogger logger, IProcessHelper processHelper)
    {
        this.oidcClient = oidcClient;
        this.oidcSchemeCallDelegation = oidcSchemeCallDelegation;
        this.serverInformation = serverInformation;
        this.readDeveloperOptions = readDeveloperOptions;
        this.logger = logger;
        this.processHelper = processHelper;
    }

    public override async Task<LoginResult> AuthorizeAsync(AuthorizationInfo authorizationInfo, CancellationToken cancellationToken)
    {
        // The subscription starts here, before the browser is opened, and the cancellation token
        // ends the wait.
        var redirection = oidcSchemeCallDelegation.ObserveOidcData.FirstAsync().ToTask(cancellationToken);

        // The returned state holds the start URL and is passed back later so the client can
        // process the redirect response against it.
        var state = await oidcClient.PrepareLoginAsync(cancellationToken: cancellationToken).ConfigureAwait(false);
        Url authorizeUrl = new(state.StartUrl);
        var authorizeUrlString = AuthorizationUrlBuilder.Build(authorizeUrl, authorizationInfo);

        logger.Info("Opening external browser for login with url {URL}", authorizeUrlString);

        var authorizeUrlStringForProcessStart = serverInformation.Server != RouteServer.Live && !string.IsNullOrWhiteSpace(readDeveloperOptions.TestBrowserAuthentication) ?
            authorizeUrlString.CreateAuthenticatedUriString(readDeveloperOptions.TestBrowserAuthentication) :
            authorizeUrlString;

        // If the browser cannot be started, no redirect is awaited and the result carries the
        // browser_error code.
        if (!processHelper.OpenExternalWebsite(new Uri(authorizeUrlStringForProcessStart)))
        {
            return new LoginResult(ExternalBrowserError, "Not able to open external browser");
        }

        logger.Info("Awaiting redirect signal");
        var schemeData = await redirection.ConfigureAwait(false);

        // Error data from the redirect is returned as a failed LoginResult built from its error
        // text.
        if (schemeData is IOidcSchemeErrorData errorData)
        {
            logger.Warning("Redirect signal received with error: {Error}", errorData.Data);
            return new LoginResult(errorData.Data);
        }

        logger.Info("Redirect signal received");
        var result = await oidcClient.ProcessResponseAsync(schemeData.Data, state, cancellationToken: cancellationToken);
        return result;
    }
}

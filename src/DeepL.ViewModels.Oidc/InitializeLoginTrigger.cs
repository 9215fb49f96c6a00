/*
 * Runs the first sign-in attempt when the container creates this object. The constructor registers
 * the two login settings and then blocks on InitializeLogin. A stored refresh token is tried
 * first. When there is no stored token, a username/password login runs only if
 * InitializeLoginImpl's conditions allow it. Both paths mark IOidcBusyIndicator as busy for their
 * duration, and both clear the stored refresh token on cancellation or failure.
 */
using System;
using System.Security;
using System.Threading.Tasks;
using DeepL.Models.Configuration;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Routing;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.HiddenMenu.Display;

namespace DeepL.ViewModels.Oidc;

internal sealed class InitializeLoginTrigger : IContainerInstance
{
    /// <summary>
    /// Caps how long the constructor waits for the startup login. When it runs out, Wait returns
    /// and the task keeps running in the background.
    /// </summary>
    private static readonly TimeSpan initalizeLoginTimeout = TimeSpan.FromSeconds(30);
    private readonly IUserConfigurationHandling userConfigurationHandling;
    private readonly IAppConfiguration appConfiguration;
    private readonly IOidcBusyIndicator oidcBusyIndicator;
    private readonly IIdentityManager identityManager;
    private readonly IHiddenMenuAvailable hiddenMenuAvailable;
    private readonly IServerInformation serverInformation;
    private readonly ILogger logger;

    public InitializeLoginTrigger(IUserConfigurationHandling userConfigurationHandling,
        IAppConfiguration appConfiguration,
        IAppConfigurationRegistry appConfigurationRegistry,
        IOidcBusyIndicator oidcBusyIndicator,
        IIdentityManager identityManager,
        IHiddenMenuAvailable hiddenMenuAvailable,
        IServerInformation serverInformation,
        ILogger logger
    )
    {
        this.userConfigurationHandling = userConfigurationHandling;
        this.appConfiguration = appConfiguration;
        this.oidcBusyIndicator = oidcBusyIndicator;
        this.identityManager = identityManager;
        this.hiddenMenuAvailable = hiddenMenuAvailable;
        this.serverInformation = serverInformation;
        this.logger = logger;

        // Both settings default to empty and are registered as protected values. Registration
        // comes before InitializeLogin so the reads in IsNonInteractiveLoginEnabled can find them.
        appConfigurationRegistry.RegisterAppConfigurationSetting("login.username", string.Empty, isProtectedValue: true);
        appConfigurationRegistry.RegisterAppConfigurationSetting("login.password", string.Empty, isProtectedValue: true);

        // Runs synchronously during construction, so creating this object can take up to
        // initalizeLoginTimeout.
        InitializeLogin();
    }

    private void InitializeLogin()
    {
        try
        {
            // Task.Run moves the async work off the calling thread before Wait blocks. Exceptions
            // that escape InitializeLoginImpl reach the catch below wrapped in an
            // AggregateException.
            Task.Run(InitializeLoginImpl).Wait(initalizeLoginTimeout);
        }
        catch (Exception ex)
        {
            logger.Error("Exception during initial login: {Exception}", ex);
        }
    }

    private async Task InitializeLoginImpl()
    {
        logger.Info("Loading stored refresh token");
        var refreshToken = userConfigurationHandling.LoadRefreshToken();
        // A stored token takes priority. The configured credentials are consulted only when no
        // token is present.
        if (!refreshToken.IsEmpty())
        {
            logger.Info("Stored refresh token present");
            await InitializeWithRefreshToken(refreshToken);
        }
        else if (IsNonInteractiveLoginEnabled())
        {
            string userName = appConfiguration.GetValueOrDefault("login.username", string.Empty);
            // The password is converted to a SecureString before it is passed to the identity
            // manager.
            SecureString password = appConfiguration.GetValueOrDefault("login.password", string.Empty).ToSecureString();
            await InitializeNonInteractive(userName, password);
        }
        else
        {
            logger.Info("No stored refresh token present");
        }
    }

    private async Task InitializeWithRefreshToken(RefreshToken refreshToken)
    {
        try
        {
            oidcBusyIndicator.IsBusy = true;
            await identityManager.InitializeAsync(refreshToken);
        }
        catch (OperationCanceledException)
        {
            // Cancellation and failure both drop the token, so the next start does not retry with
            // the same one. Only the general failure is logged.
            userConfigurationHandling.ClearRefreshToken();
        }
        catch (Exception ex)
        {
            logger.Error("Exception during initial login: {Exception}", ex);
            userConfigurationHandling.ClearRefreshToken();
        }
        finally
        {
            oidcBusyIndicator.IsBusy = false;
        }
    }

    private async Task InitializeNonInteractive(string userName, SecureString password)
    {
        try
        {
            logger.Info("Starting non-interactive login");
            oidcBusyIndicator.IsBusy = true;
            await identityManager.LoginAsync(userName, password);
            logger.Info("Non-interactive login finished");
        }
        catch (OperationCanceledException)
        {
            userConfigurationHandling.ClearRefreshToken();
        }
        catch (Exception ex)
        {
            logger.Warning("Exception during non-interactive login: {Exception}", ex);
            userConfigurationHandling.ClearRefreshToken();
        }
        finally
        {
            oidcBusyIndicator.IsBusy = false;
        }
    }

    private bool IsNonInteractiveLoginEnabled()
    {
        // All four conditions must hold. For example, on the Live server this returns false even
        // when the hidden menu and both credentials are present, and a whitespace-only password
        // also returns false.
        return hiddenMenuAvailable.IsHiddenMenuAvailable &&
               serverInformation.Server != RouteServer.Live &&
               !string.IsNullOrWhiteSpace(appConfiguration.GetValueOrDefault("login.username", string.Empty)) &&
               !string.IsNullOrWhiteSpace(appConfiguration.GetValueOrDefault("login.password", string.Empty));
    }
}

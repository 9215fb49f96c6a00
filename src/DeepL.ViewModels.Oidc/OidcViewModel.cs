/*
 * Runs the user-triggered login, sign-up and logout flows against IIdentityManager. Each flow
 * opens a progress dialog and sets IOidcBusyIndicator for its duration, then closes the dialog,
 * clears the flag and disposes its CancellationTokenSource in a finally block. The browser mode is
 * external unless the protected "login.internalBrowser" setting is on, or the hidden menu is
 * available with the developer option set. Only the external mode gives the progress dialog a
 * cancellation source. Login and sign-up share Authorize, which reports outcomes through the
 * statistic sender and shows a message box on failure. Logout only logs its outcome.
 */
using System;
using System.Security;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Models.Configuration;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Oidc;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Routing;
using DeepL.Models.Utm;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.MainWindow.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Oidc;

internal sealed class OidcViewModel : ViewModelBase, IOidcViewModel, IContainerInstance
{
    private readonly IHiddenMenuAvailable hiddenMenuAvailable;
    private readonly IReadDeveloperOptions readDeveloperOptions;
    private readonly IOidcBusyIndicator oidcBusyIndicator;
    private readonly IIdentityManager identityManager;
    private readonly IDisplayProgressDialog displayProgressDialog;
    private readonly IDisplayMessageBox displayMessageBox;
    private readonly IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory;
    private readonly ILogger logger;
    private readonly ICurrentTextsViewModel currentTextsViewModel;
    private readonly IAppConfiguration appConfiguration;
    private readonly IDisplayMainWindow displayMainWindow;
    private readonly IOidcViewModelStatisticSender statisticSender;

    public OidcViewModel(IHiddenMenuAvailable hiddenMenuAvailable,
        IReadDeveloperOptions readDeveloperOptions,
        IOidcBusyIndicator oidcBusyIndicator,
        IIdentityManager identityManager,
        IDisplayProgressDialog displayProgressDialog,
        ILogger logger,
        IDisplayMessageBox displayMessageBox,
        IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory,
        ICurrentTextsViewModel currentTextsViewModel,
        IAppConfigurationRegistry appConfigurationRegistry,
        IAppConfiguration appConfiguration,
        IDisplayMainWindow displayMainWindow,
        IOidcViewModelStatisticSender statisticSender)
    {
        this.hiddenMenuAvailable = hiddenMenuAvailable;
        this.readDeveloperOptions = readDeveloperOptions;
        this.oidcBusyIndicator = oidcBusyIndicator;
        this.identityManager = identityManager;
        this.displayProgressDialog = displayProgressDialog;
        this.logger = logger;
        this.displayMessageBox = displayMessageBox;
        this.messageBoxButtonInfoFactory = messageBoxButtonInfoFactory;
        this.currentTextsViewModel = currentTextsViewModel;
        this.appConfiguration = appConfiguration;
        this.displayMainWindow = displayMainWindow;
        this.statisticSender = statisticSender;

        // Registered as protected with a default of false, so the external browser is used unless
        // the setting or the developer option turns it on.
        appConfigurationRegistry.RegisterAppConfigurationSetting("login.internalBrowser", false, isProtectedValue: true);
    }

    private bool IsExternalBrowser()
    {
        return !IsInternalBrowser();
    }

    /// <summary>
    /// The configured setting wins on its own. The developer option counts only while the hidden
    /// menu is available.
    /// </summary>
    private bool IsInternalBrowser()
    {
        return appConfiguration.GetValueOrDefault("login.internalBrowser", false) ||
               (hiddenMenuAvailable.IsHiddenMenuAvailable && readDeveloperOptions.UseInternalBrowserForOidc);
    }

    /// <summary>
    /// Exceptions that Authorize does not handle itself are logged here instead of reaching the
    /// caller.
    /// </summary>
    public async Task LoginAsync()
    {
        try
        {
            await Authorize(new AuthorizationInfo(AuthorizationMode.Login));
        }
        catch (Exception ex)
        {
            logger.Error($"User triggered login process failed due to exception {ex}");
        }
    }

    public async Task SignUpAsync(string utmCampaign)
    {
        try
        {
            // The same tracking id goes into the click-out query and the sign-up-started
            // statistic, so both carry one matching id.
            Guid trackingId = Guid.NewGuid();
            var authorizationInfo = new AuthorizationInfo(AuthorizationMode.SignUp)
            {
                UtmQuery = new ClickOutQuery(utmCampaign, UtmMedium.App.ToParameterString(), trackingId.ToString()),
            };

            statisticSender.SendSignUpStartedStatistic(utmCampaign, trackingId);
            await Authorize(authorizationInfo);
        }
        catch (Exception ex)
        {
            logger.Error($"User triggered sign-up process failed due to exception {ex}");
        }
    }

    private async Task Authorize(AuthorizationInfo authorizationInfo)
    {
        logger.Info($"User triggered {authorizationInfo.AuthorizationMode} process");
        // In external-browser mode the progress dialog receives this source, so the user can
        // cancel the wait. Cancelling surfaces as an OperationCanceledException from
        // AuthorizeAsync.
        var cancellationTokenSource = new CancellationTokenSource();
        bool isExternalBrowser = IsExternalBrowser();
        // Created before the try block, so if it throws, the finally block does not run and the
        // busy flag is never set.
        var progressDialog = ShowProgressDialog(authorizationInfo.AuthorizationMode, isExternalBrowser, cancellationTokenSource);
        try
        {
            oidcBusyIndicator.IsBusy = true;
            await identityManager.AuthorizeAsync(authorizationInfo, isExternalBrowser, cancellationTokenSource.Token);

            // After a successful external-browser login the main window is brought up on the OIDC
            // page, since the user was last in the browser.
            if (isExternalBrowser)
            {
                displayMainWindow.DisplayWindow(MainWindowPage.OidcPage);
            }

            logger.Info($"User triggered {authorizationInfo.AuthorizationMode} process finished");
            statisticSender.SendAuthorizationSuccessfulStatistic(authorizationInfo.AuthorizationMode);
        }
        catch (OperationCanceledException)
        {
            logger.Info($"User triggered {authorizationInfo.AuthorizationMode} process cancelled");
            statisticSender.SendUserCancelledStatistic(authorizationInfo.AuthorizationMode);
        }
        catch (Exception ex)
        {
            HandleAuthorizationException(authorizationInfo.AuthorizationMode, ex);
        }
        finally
        {
            // Runs on success, cancellation and failure alike, so the dialog always closes and the
            // busy flag returns to false.
            progressDialog.Close();
            oidcBusyIndicator.IsBusy = false;
            cancellationTokenSource.Dispose();
        }
    }

    private void HandleAuthorizationException(AuthorizationMode authorizationMode, Exception ex)
    {
        logger.Info($"User triggered {authorizationMode} process failed due to exception");
        statisticSender.SendAuthorizationFailedStatistic(authorizationMode);

        // Anything other than Login, including SignUp, uses the sign-up error title.
        string titleText = authorizationMode == AuthorizationMode.Login
            ? currentTextsViewModel.CurrentTexts.oidcLogin_error_title
            : currentTextsViewModel.CurrentTexts.oidc_sign_up_error_title;

        string errorMessage = DetermineUserErrorMessage(ex);

        displayMessageBox.ShowDialog(
            titleText,
            errorMessage,
            messageBoxButtonInfoFactory.CreateOk()
        );
    }

    private IProgressDialog ShowProgressDialog(AuthorizationMode authorizationMode, bool isExternalBrowser, CancellationTokenSource cancellationTokenSource)
    {
        string dialogTitle = authorizationMode == AuthorizationMode.Login
            ? currentTextsViewModel.CurrentTexts.login_button
            : currentTextsViewModel.CurrentTexts.app_signUp;

        // For example, with the external browser a sign-up shows "<app_signUp>..." with a cancel
        // option. With the internal browser the dialog has no cancellation source.
        return isExternalBrowser
            ? displayProgressDialog.Show($"{dialogTitle}...", cancellationTokenSource)
            : displayProgressDialog.Show($"{dialogTitle}...");
    }

    private string DetermineUserErrorMessage(Exception ex)
    {
        // Arms are tried in order. An ExternalBrowserLoginException always gets the browser
        // message, and an exception that counts as both an HTTP/2 and an SSL issue gets the HTTP/2
        // message.
        return ex switch
        {
            ExternalBrowserLoginException => currentTextsViewModel.CurrentTexts.oidcLogin_error_browserError,
            _ when ex.IsHttp2Issue() => currentTextsViewModel.CurrentTexts.oidcLogin_error_http2Error,
            _ when ex.IsSslIssue() => currentTextsViewModel.CurrentTexts.oidcLogin_error_sslError,
            _ => currentTextsViewModel.CurrentTexts.oidcLogin_error_description,
        };
    }

    public async Task LogoutAsync()
    {
        logger.Info("User triggered logout process");
        var cancellationTokenSource = new CancellationTokenSource();
        // IsExternalBrowser is evaluated here for the dialog and again below for the identity
        // manager call.
        var progressDialog = IsExternalBrowser()
            ? displayProgressDialog.Show($"{currentTextsViewModel.CurrentTexts.logout_button}...", cancellationTokenSource)
            : displayProgressDialog.Show($"{currentTextsViewModel.CurrentTexts.logout_button}...");
        try
        {
            oidcBusyIndicator.IsBusy = true;
            await identityManager.LogoutAsync(IsExternalBrowser(), cancellationTokenSource.Token);
            logger.Info("User triggered logout process fininshed");
        }
        catch (OperationCanceledException)
        {
            logger.Info("User triggered logout process cancelled");
        }
        catch (Exception)
        {
            logger.Info("User triggered logout process failed due to exception");
        }
        finally
        {
            progressDialog.Close();
            oidcBusyIndicator.IsBusy = false;
            cancellationTokenSource.Dispose();
        }
    }
}

/*
 * Checks every injected URL configuration for errors and logs each error of each failed
 * configuration, whether or not the hidden menu is available. It shows a single OK dialog pointing
 * to the log only when the hidden menu is available and at least one configuration failed.
 */
using System.Collections.Generic;
using System.Linq;
using DeepL.Models.Routing;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.HiddenMenu.Display;

namespace DeepL.ViewModels.HiddenMenu;

public class RouteConfigurationErrorChecker : IRouteConfigurationErrorChecker
{
    private readonly IHiddenMenuAvailable hiddenMenuAvailable;
    private readonly IDisplayMessageBox displayMessageBox;
    private readonly IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory;
    private readonly IUrlConfiguration[] urlConfigurations;
    private readonly ILogger logger;

    public RouteConfigurationErrorChecker(IHiddenMenuAvailable hiddenMenuAvailable,
        IDisplayMessageBox displayMessageBox, IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory,
        IEnumerable<IUrlConfiguration> urlConfigurations, ILogger logger)
    {
        this.logger = logger;
        this.hiddenMenuAvailable = hiddenMenuAvailable;
        this.displayMessageBox = displayMessageBox;
        this.messageBoxButtonInfoFactory = messageBoxButtonInfoFactory;
        // Copied to an array once, so the injected sequence is enumerated only here and every
        // check sees the same set.
        this.urlConfigurations = urlConfigurations.ToArray();
    }

    public void CheckRouteConfigurationsAndShowDialog()
    {
        // Materialized so the HasErrors filter runs once and the result can be both iterated and
        // tested with Any.
        var failedConfigurations = urlConfigurations.Where(conf => conf.HasErrors).ToArray();
        foreach (var failedConf in failedConfigurations)
        {
            foreach (var error in failedConf.Errors)
            {
                logger.Error("Could not create a route url for '{Tag}' in {ClassName}: {Exception}",
                    error.Tag, failedConf.GetType().Name, error.Exception);
            }
        }

        // One dialog covers all failures, and with no failures nothing is shown.
        if (hiddenMenuAvailable.IsHiddenMenuAvailable && failedConfigurations.Any())
        {
            displayMessageBox.ShowDialog(
                "Incorrect environment settings",
                "Your current environment settings seem to have incorrect or missing Urls (see log for details) and may be outdated. This can invoke issues running the app. Please consider getting the newest environment setting files.",
                messageBoxButtonInfoFactory.CreateOk());
        }
    }
}

/*
 * Builds the document-translation page URLs. DocTransPageUrl is rebuilt on every read from the
 * shared base URL, the current culture segment, a fixed sub-path and the app-version query, so
 * culture changes are picked up. FullDocTransPageUrl is an optional override, set once at
 * construction. It is null unless the hidden menu is available, the setting is non-blank, the
 * server is not Live and the address parses.
 */
using System;
using DeepL.Models.App;
using DeepL.Models.Localization;
using DeepL.Models.Routing;
using DeepL.Utilities.Culture;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Url;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.Settings;

namespace DeepL.ViewModels.Routing;

internal class DocTransRouteConfiguration : AbstractRouteConfiguration, IDocTransRouteConfiguration
{
    private readonly ICurrentCultureInfo currentCultureInfo;
    private readonly ICultureParameterWorkaround cultureParameterWorkaround;
    private readonly IBaseRouteConfiguration baseRouteConfiguration;
    private readonly IAppInfo appInfo;

    public IUrl DocTransPageUrl => DetermineDocTransPageUrl();
    public IUrl? FullDocTransPageUrl { get; }

    public DocTransRouteConfiguration(
        ISettings settings,
        ICurrentCultureInfo currentCultureInfo,
        ICultureParameterWorkaround cultureParameterWorkaround,
        IBaseRouteConfiguration baseRouteConfiguration,
        IServerInformation serverInformation,
        IHiddenMenuAvailable hiddenMenuAvailable,
        ILogger logger,
        IAppInfo appInfo)
    {
        this.currentCultureInfo = currentCultureInfo;
        this.cultureParameterWorkaround = cultureParameterWorkaround;
        this.baseRouteConfiguration = baseRouteConfiguration;
        this.appInfo = appInfo;
        FullDocTransPageUrl = TryCreateUrlOrNull(nameof(FullDocTransPageUrl), () =>
        {
            // Checked first, so the setting is ignored without any logging when the hidden menu is
            // unavailable.
            if (!hiddenMenuAvailable.IsHiddenMenuAvailable)
            {
                return null;
            }

            return DetermineFullDocTransAddress(settings.DocTransAddressFull, serverInformation.Server, logger);
        });
    }

    private IUrl DetermineDocTransPageUrl()
    {
        // The culture parameter is read outside the delegate. An exception there propagates to the
        // caller instead of being recorded and replaced by the fallback URL.
        var cultureParameter = cultureParameterWorkaround.GetCultureParameter(currentCultureInfo.CurrentCulture);
        return TryCreateUrl(nameof(DocTransPageUrl), () =>
            baseRouteConfiguration.BaseUrl.AppendSubPath(cultureParameter).AppendSubPath("/document-translator-windows").AppendQuery(new AppVersionQuery(appInfo.SemanticVersion))
        );
    }

    private static IUrl? DetermineFullDocTransAddress(string fullAddress, RouteServer routeServer, ILogger logger)
    {
        if (string.IsNullOrWhiteSpace(fullAddress))
        {
            logger.Info("No or empty address in 'Full DocTrans Address' field.");
            return null;
        }

        // The override is refused on the Live server even when the setting holds a valid address.
        if (routeServer == RouteServer.Live)
        {
            logger.Info("Server is '{Env}'.", routeServer);
            return null;
        }

        // Parse failures are logged and swallowed here, so this path returns null without adding
        // to Errors.
        try
        {
            return new Url(fullAddress);
        }
        catch (Exception exception)
        {
            logger.Warning("Could not use 'Full DocTrans Address'-Setting: {Exception}", exception);
        }

        return null;
    }
}

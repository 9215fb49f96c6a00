/*
 * Builds the text-translator page URLs. TextTranslatorPageUrl is rebuilt on every read from the
 * shared base URL, the current culture segment, /translator-windows and the app-version query.
 * FullTextTranslatorPageUrl is an optional override from the AddressFull setting, fixed at
 * construction. It stays null unless the hidden menu is available, the setting is non-blank, the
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

internal class TextTranslatorRouteConfiguration : AbstractRouteConfiguration, ITextTranslatorRouteConfiguration
{
    private readonly ICurrentCultureInfo currentCultureInfo;
    private readonly ICultureParameterWorkaround cultureParameterWorkaround;
    private readonly IBaseRouteConfiguration baseRouteConfiguration;
    private readonly IAppInfo appInfo;

    public IUrl TextTranslatorPageUrl => DetermineTextTranslatorPageUrl();
    public IUrl? FullTextTranslatorPageUrl { get; }

    public TextTranslatorRouteConfiguration(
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
        FullTextTranslatorPageUrl = TryCreateUrlOrNull(nameof(FullTextTranslatorPageUrl), () =>
        {
            // Checked first, so the setting is never inspected or logged when the hidden menu is
            // unavailable.
            if (!hiddenMenuAvailable.IsHiddenMenuAvailable)
            {
                return null;
            }

            return DetermineFullTranslatorAddress(settings.AddressFull, serverInformation.Server, logger);
        });
    }

    private IUrl DetermineTextTranslatorPageUrl()
    {
        return TryCreateUrl(nameof(TextTranslatorPageUrl), () =>
        {
            // The culture lookup runs inside the delegate, so a failure there is recorded in
            // Errors and yields the fallback URL.
            var locale = cultureParameterWorkaround.GetCultureParameter(currentCultureInfo.CurrentCulture);
            return baseRouteConfiguration.BaseUrl.AppendSubPath(locale).AppendSubPath("/translator-windows").AppendQuery(new AppVersionQuery(appInfo.SemanticVersion));
        });
    }

    private static IUrl? DetermineFullTranslatorAddress(string fullAddress, RouteServer routeServer, ILogger logger)
    {
        if (string.IsNullOrWhiteSpace(fullAddress))
        {
            logger.Info("No or empty address in 'Full Address' field.");
            return null;
        }

        // The override is refused on the Live server even if the address is valid.
        if (routeServer == RouteServer.Live)
        {
            logger.Info("Server is '{Env}'.", routeServer);
            return null;
        }

        // A parse failure is logged and swallowed here, so the property ends up null without an
        // entry in Errors.
        try
        {
            return new Url(fullAddress);
        }
        catch (Exception exception)
        {
            logger.Warning("Could not use 'Full Address'-Setting: {Exception}", exception);
        }

        return null;
    }
}

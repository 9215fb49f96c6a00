/*
 * Collects the application's page and service URLs in one configuration, with inherited error
 * reporting. RegionalizedServiceMapper reads the ITA one-shot free and pro URLs and the route
 * template once, at construction.
 */
using DeepL.Utilities.Url;

namespace DeepL.Models.Routing;

public interface IRouteConfiguration : IUrlConfiguration
{
    IUrl InstallPageUrl { get; }

    IUrl UninstallPageUrl { get; }

    IUrl ProPageUrl { get; }

    IUrl WriteProPageUrl { get; }

    IUrl SupportPageUrl { get; }

    IUrl TranslatorSettingsPageUrl { get; }

    IUrl PrivacyPageUrl { get; }

    IUrl AccountPageUrl { get; }

    IUrl PasswordForgottenPageUrl { get; }

    IUrl AccountUrl { get; }

    IUrl AbExperimentationUrl { get; }

    IUrl StatisticsUrl { get; }

    IUrl ItaOneShotUrl { get; }

    IUrl ItaOneShotProUrl { get; }

    /// <summary>
    /// GetRouteTemplate returns this string unchanged for RegionalizedService.OneShot.
    /// </summary>
    string RegionalizedOneShotRouteTemplate { get; }

    IUrl ShareUrl { get; }

    IUrl RestrictedTerritoriesUrl { get; }
}

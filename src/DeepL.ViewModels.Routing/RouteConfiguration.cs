/*
 * Collects the app's web page and service endpoint URLs. Properties set in the constructor are
 * built once, from settings or the shared base URL. The culture-dependent page properties call
 * TryCreateCulturedBaseUrl on each read instead, so they follow the current culture at access
 * time. Every build goes through TryCreateUrl, so a failure is recorded in Errors and returns the
 * fallback URL rather than throwing.
 */
using DeepL.Models.App;
using DeepL.Models.Localization;
using DeepL.Models.Routing;
using DeepL.Utilities.Culture;
using DeepL.Utilities.DI;
using DeepL.Utilities.Url;
using DeepL.ViewModels.Settings;

namespace DeepL.ViewModels.Routing;

internal class RouteConfiguration : AbstractRouteConfiguration, IRouteConfiguration
{
    private readonly IAppInfo appInfo;
    private readonly ICultureParameterWorkaround cultureParameterWorkaround;
    private readonly ICurrentCultureInfo currentCultureInfo;
    /// <summary>
    /// Taken from the base configuration once, so every base-relative URL here shares it, even when
    /// it is itself the fallback URL.
    /// </summary>
    private readonly IUrl baseUrl;

    public IUrl InstallPageUrl => TryCreateCulturedBaseUrl(nameof(InstallPageUrl), "/app-installed");
    public IUrl UninstallPageUrl => TryCreateCulturedBaseUrl(nameof(UninstallPageUrl), "/windows/feedback");
    public IUrl ProPageUrl => TryCreateCulturedBaseUrl(nameof(ProPageUrl), "/windows/pro");
    public IUrl WriteProPageUrl => TryCreateCulturedBaseUrl(nameof(WriteProPageUrl), "/pro-write");
    public IUrl SupportPageUrl { get; }
    public IUrl TranslatorSettingsPageUrl => TryCreateCulturedBaseUrl(nameof(TranslatorSettingsPageUrl), "/pro-account/translationSettings");
    /// <summary>
    /// The only cultured page that passes a fragment; AppendSubPath receives the fragment together
    /// with the path.
    /// </summary>
    public IUrl PrivacyPageUrl => TryCreateCulturedBaseUrl(nameof(PrivacyPageUrl), "/privacy", "section_11");
    public IUrl AccountPageUrl { get; }
    public IUrl PasswordForgottenPageUrl { get; }
    public IUrl AccountUrl { get; }
    public IUrl AbExperimentationUrl { get; }
    public IUrl StatisticsUrl { get; }
    public IUrl GlossaryUrl { get; }
    public IUrl ItaOneShotUrl { get; }
    public IUrl ItaOneShotProUrl { get; }
    public string RegionalizedOneShotRouteTemplate { get; }
    public IUrl ShareUrl { get; }
    public IUrl RestrictedTerritoriesUrl => TryCreateCulturedBaseUrl(nameof(RestrictedTerritoriesUrl), "/restricted-territories");

    public RouteConfiguration(
        ISettings settings,
        IBaseRouteConfiguration baseRouteConfiguration,
        IAppInfo appInfo,
        ICultureParameterWorkaround cultureParameterWorkaround,
        ICurrentCultureInfo currentCultureInfo)
    {
        this.appInfo = appInfo;
        this.cultureParameterWorkaround = cultureParameterWorkaround;
        this.currentCultureInfo = currentCultureInfo;
        baseUrl = baseRouteConfiguration.BaseUrl;
        // Support and glossary URLs start from their own settings rather than the base URL, and
        // each gets a fixed sub-path appended.
        SupportPageUrl = TryCreateUrl(nameof(SupportPageUrl), () => new Url(settings.SupportRoute).AppendSubPath("/hc"));
        AccountPageUrl = TryCreateUrl(nameof(AccountPageUrl), () => baseUrl.AppendSubPath("/account"));
        PasswordForgottenPageUrl = TryCreateUrl(nameof(PasswordForgottenPageUrl), () => baseUrl.AppendSubPath("/password-reset").AppendQuery(new AppVersionQuery(appInfo.SemanticVersion)));

        AccountUrl = TryCreateUrl(nameof(AccountUrl), () => new Url(settings.AccountServiceRoute));
        // The A/B experimentation and statistics URLs both pass the
        // ABExperimentationExplicitCertificates setting as the second Url argument.
        AbExperimentationUrl = TryCreateUrl(nameof(AbExperimentationUrl), () => new Url(settings.ABExperimentationRoute, settings.ABExperimentationExplicitCertificates));
        StatisticsUrl = TryCreateUrl(nameof(StatisticsUrl), () => new Url(settings.StatisticsRoute, settings.ABExperimentationExplicitCertificates));
        GlossaryUrl = TryCreateUrl(nameof(GlossaryUrl), () => new Url(settings.GlossaryRoute).AppendSubPath("/termbases/jsonrpc"));
        ShareUrl = TryCreateUrl(nameof(ShareUrl), () => baseUrl.AppendSubPath("/app"));

        ItaOneShotUrl = TryCreateUrl(nameof(ItaOneShotUrl), () => new Url(settings.ItaOneShotRoute));
        ItaOneShotProUrl = TryCreateUrl(nameof(ItaOneShotProUrl), () => new Url(settings.ItaOneShotProRoute));
        // Kept as the raw setting string without parsing, so it is not validated here and cannot
        // add to Errors.
        RegionalizedOneShotRouteTemplate = settings.RegionalizedOneShotRoute;
    }

    private IUrl TryCreateCulturedBaseUrl(string propertyName, string subPath, string? fragment = null)
    {
        // Segment order is base URL, culture parameter, sub-path with optional fragment, then the
        // app-version query. For example, InstallPageUrl becomes base + culture segment +
        // /app-installed with windows_app_version=<version>.
        return TryCreateUrl(propertyName, () => baseUrl.AppendSubPath(DetermineCultureParameter()).AppendSubPath(subPath, fragment).AppendQuery(new AppVersionQuery(appInfo.SemanticVersion)));
    }

    private string DetermineCultureParameter()
    {
        return cultureParameterWorkaround.GetCultureParameter(currentCultureInfo.CurrentCulture);
    }
}

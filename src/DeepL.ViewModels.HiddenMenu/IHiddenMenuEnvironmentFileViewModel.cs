/*
 * Read-only view of one environment file: its name, display name and path, the server and
 * error-reporting settings, OIDC routes and base addresses. It also covers the per-feature service
 * routes, several of which have a separate pro variant, a certificate flag for experimentation,
 * and a Version number.
 */
namespace DeepL.ViewModels.HiddenMenu;

public interface IHiddenMenuEnvironmentFileViewModel
{
    string Name { get; }

    string DisplayName { get; }

    string FilePath { get; }

    string Server { get; }

    string SentryDsn { get; }

    string SentryEnvironment { get; }

    string OidcRedirectRoute { get; }

    string OidcDiscoveryRoute { get; }

    string SupportRoute { get; }

    string Address { get; }

    string AddressFull { get; }

    string WriteAddressFull { get; }

    string DocTransAddressFull { get; }

    string AccountServiceRoute { get; }

    string DocTransRoute { get; }

    string DocTransProRoute { get; }

    string StatisticsRoute { get; }

    string AbExperimentationRoute { get; }

    bool AbExperimentationExplicitCertificates { get; }

    string TextTranslationRoute { get; }

    string TextTranslationProRoute { get; }

    string GlossaryRoute { get; }

    string TelemetryRoute { get; }

    string SavedTranslationsRoute { get; }

    string WriteRoute { get; }

    string WriteProRoute { get; }

    string ItaOneShotRoute { get; }

    string ItaOneShotProRoute { get; }

    string RegionalizedOneShotRoute { get; }

    string VoiceRoute { get; }

    int Version { get; }
}

/*
 * Implemented by the built-in constant settings and by the settings record read from an
 * environment file; GetSettings returns one of the two.
 */
namespace DeepL.ViewModels.Settings;

// The environment the program talks to: server kind, web addresses and service routes.
public interface ISettings
{
    string Server { get; }
    string Address { get; }
    string AddressFull { get; }
    string WriteAddressFull { get; }
    string DocTransAddressFull { get; }
    string OidcDiscoveryRoute { get; }
    string OidcRedirectRoute { get; }
    string AccountServiceRoute { get; }
    string ItaOneShotRoute { get; }
    string ItaOneShotProRoute { get; }
    string RegionalizedOneShotRoute { get; }
    string VoiceRoute { get; }
    string StatisticsRoute { get; }
    string ABExperimentationRoute { get; }
    /// <summary>
    /// This member is a flag rather than an address: the built-in settings set it false, and an
    /// environment file may set it true.
    /// </summary>
    bool ABExperimentationExplicitCertificates { get; }
    string GlossaryRoute { get; }
    string TelemetryRoute { get; }
    string SupportRoute { get; }
    string SentryDSN { get; }
    string SentryEnvironment { get; }
}

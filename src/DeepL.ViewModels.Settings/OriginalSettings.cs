/*
 * The built-in settings, used when no custom environment file is loaded. Every member is an
 * expression-bodied property that returns a constant, so each read gives the same value and
 * nothing can change it at run time.
 */
namespace DeepL.ViewModels.Settings;

// The program's built-in production environment (host names anonymised); the start hands it to the container.
internal sealed class OriginalSettings : IOriginalSettings
{
    public string Server => "live";
    public string Address => "https://www.translator.example";
    public string AddressFull => "";
    public string WriteAddressFull => "";
    public string DocTransAddressFull => "";
    public string OidcDiscoveryRoute => "https://auth.example/.well-known/openid-configuration";
    public string OidcRedirectRoute => "";
    public string AccountServiceRoute => "https://account.translator.example";
    public string ItaOneShotRoute => "https://oneshot-free.translator.example";
    public string ItaOneShotProRoute => "https://oneshot-pro.translator.example";
    /// <summary>
    /// The address holds {tier} and {cell} placeholders, which this class never fills in.
    /// </summary>
    public string RegionalizedOneShotRoute => "https://oneshot-{tier}-{cell}.translator.example";
    public string VoiceRoute => "https://voice.translator.example";
    public string StatisticsRoute => "https://statistics.translator.example";
    public string ABExperimentationRoute => "https://experimentation.translator.example";
    /// <summary>
    /// Unlike an environment file, the built-in settings never request explicit certificates for
    /// the experimentation route.
    /// </summary>
    public bool ABExperimentationExplicitCertificates => false;
    public string GlossaryRoute => "https://glossary.translator.example";
    public string TelemetryRoute => "https://telemetry.example/";
    public string SupportRoute => "https://support.translator.example";
    public string SentryDSN => "";
    public string SentryEnvironment => "PROD";
}

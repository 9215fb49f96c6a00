/*
 * Settings read from a JSON environment file, satisfying both ISettings and ICustomSettings.
 * Strings start out empty and the flag and Version keep their type defaults, so a key missing from
 * the file leaves those values rather than null. Beyond the interface it carries further routes, a
 * Version and the Color that ICustomSettings exposes.
 */
namespace DeepL.ViewModels.Settings;

// The content of a `*.settings.json` environment file (hidden menu, Environment tab).
public sealed record SettingsDto : ICustomSettings
{
    /// <summary>
    /// Init-only setters let the JSON deserializer fill the record, but no code can reassign a
    /// property after initialisation.
    /// </summary>
    public string Server { get; init; } = "";
    public string Address { get; init; } = "";
    public string AddressFull { get; init; } = "";
    public string WriteAddressFull { get; init; } = "";
    public string DocTransAddressFull { get; init; } = "";
    public string OidcDiscoveryRoute { get; init; } = "";
    public string OidcRedirectRoute { get; init; } = "";
    public string AccountServiceRoute { get; init; } = "";
    public string ItaOneShotRoute { get; init; } = "";
    public string ItaOneShotProRoute { get; init; } = "";
    public string RegionalizedOneShotRoute { get; init; } = "";
    public string VoiceRoute { get; init; } = "";
    public string StatisticsRoute { get; init; } = "";
    public string ABExperimentationRoute { get; init; } = "";
    public bool ABExperimentationExplicitCertificates { get; init; }
    public string GlossaryRoute { get; init; } = "";
    public string TelemetryRoute { get; init; } = "";
    public string SupportRoute { get; init; } = "";
    public string SentryDSN { get; init; } = "";
    public string SentryEnvironment { get; init; } = "";
    public string TextTranslationRoute { get; init; } = "";
    public string TextTranslationProRoute { get; init; } = "";
    public string SavedTranslationsRoute { get; init; } = "";
    public string DocTransRoute { get; init; } = "";
    public string DocTransProRoute { get; init; } = "";
    public string WriteRoute { get; init; } = "";
    public string WriteProRoute { get; init; } = "";
    /// <summary>
    /// Version is 0 when the file has no such key.
    /// </summary>
    public int Version { get; init; }
    public string Color { get; init; } = "";
}

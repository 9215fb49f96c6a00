/*
 * Editable form of an environment file view model. Each member redeclared with new hides the
 * read-only base member and adds a setter. A single public get/set property in an implementing
 * class satisfies both the base and the derived member.
 */
namespace DeepL.ViewModels.HiddenMenu;

public interface IHiddenMenuEnvironmentFileCustomViewModel : IHiddenMenuEnvironmentFileViewModel
{
    new string Server { get; set; }

    new string SentryDsn { get; set; }

    new string SentryEnvironment { get; set; }

    new string OidcRedirectRoute { get; set; }

    new string OidcDiscoveryRoute { get; set; }

    new string SupportRoute { get; set; }

    new string Address { get; set; }

    new string AddressFull { get; set; }

    new string WriteAddressFull { get; set; }

    new string DocTransAddressFull { get; set; }

    new string AccountServiceRoute { get; set; }

    new string DocTransRoute { get; set; }

    new string DocTransProRoute { get; set; }

    new string StatisticsRoute { get; set; }

    new string AbExperimentationRoute { get; set; }

    new bool AbExperimentationExplicitCertificates { get; set; }

    new string TextTranslationRoute { get; set; }

    new string TextTranslationProRoute { get; set; }

    new string GlossaryRoute { get; set; }

    new string TelemetryRoute { get; set; }

    new string SavedTranslationsRoute { get; set; }

    new string WriteRoute { get; set; }

    new string WriteProRoute { get; set; }

    new string ItaOneShotRoute { get; set; }

    new string ItaOneShotProRoute { get; set; }

    new string RegionalizedOneShotRoute { get; set; }

    new string VoiceRoute { get; set; }

    /// <summary>
    /// Color has no counterpart in the base interface.
    /// </summary>
    int Version { get; set; }

    string Color { get; set; }
}

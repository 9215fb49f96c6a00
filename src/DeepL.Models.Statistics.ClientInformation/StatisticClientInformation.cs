using System.Globalization;
using DeepL.Models.ABExperimentation;
using DeepL.Models.Configuration;

namespace DeepL.Models.Statistics.ClientInformation;

// The state of the client sent along with every statistic; each part is filled by an IStatisticEnricher.
public sealed class StatisticClientInformation
{
    public AppInformation AppInformation { get; } = new();
    public InstallerInformation InstallerInformation { get; } = new();
    public SettingsInformation SettingsInformation { get; } = new();
    public UserInformation UserInformation { get; } = new();

    public StatisticUiTheme UserUiTheme { get; set; }
    public StatisticUiTheme OsUiTheme { get; set; }

    public CultureInfo? UiLanguage { get; set; }
    public CultureInfo? OsLanguage { get; set; }

    public Guid SessionId { get; set; }

    // App configuration settings not at their default: setting name -> where it is configured.
    public IDictionary<string, AppConfigurationSource> AppConfiguration { get; } = new Dictionary<string, AppConfigurationSource>();

    // The A/B experiments the app runs with (set by StatisticHub).
    public IReadOnlyList<IAbExperiment> AbExperiments { get; set; } = [];
}

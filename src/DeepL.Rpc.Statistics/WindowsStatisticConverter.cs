/*
 * Builds the protobuf WindowsStatistic for a statistic. A mapper is looked up by the statistic's
 * exact runtime type. This class fills in the name, timestamp and client information, then the
 * mapper adds the event-specific fields to the same message. Mappers are indexed once, when the
 * converter is constructed.
 */
using DeepL.Models.Statistics;
using DeepL.Models.Statistics.ClientInformation;
using DeepL.PB.Analytics.Windows;
using DeepL.Utilities.DI;
using Google.Protobuf.WellKnownTypes;

namespace DeepL.Rpc.Statistics;

// Converts a statistic into the Push message: the common part here, the statistic's own part by its mapper.
internal sealed class WindowsStatisticConverter : IContainerInstance
{
    private readonly IReadOnlyDictionary<System.Type, IStatisticMapper> mappers;

    public WindowsStatisticConverter(IEnumerable<IStatisticMapper> mappers)
    {
        // ToDictionary throws if two mappers report the same StatisticType, so a duplicate fails
        // construction.
        this.mappers = mappers.ToDictionary(mapper => mapper.StatisticType);
    }

    public WindowsStatistic Convert(Statistic statistic)
    {
        // The lookup uses the exact runtime type, so a subclass of a mapped statistic type finds
        // no mapper and fails here.
        if (!mappers.TryGetValue(statistic.GetType(), out var mapper))
        {
            throw new NotSupportedException($"No statistic mapper for {statistic.Name}");
        }

        var windowsStatistic = new WindowsStatistic
        {
            EventName = statistic.Name,
            Timestamp = Timestamp.FromDateTimeOffset(statistic.Timestamp),
            ClientInformation = Convert(statistic.ClientInformation)
        };
        // The mapper fills the remaining fields of the message in place, after the common fields
        // are set.
        mapper.Map(statistic, windowsStatistic);
        return windowsStatistic;
    }

    /// <summary>
    /// Null languages and a null account id become empty strings, because protobuf string fields
    /// reject null. Enum-valued and id values are sent as their ToString forms.
    /// </summary>
    private static ClientInformation Convert(StatisticClientInformation information)
    {
        var clientInformation = new ClientInformation
        {
            AppVersion = information.AppInformation.SemanticVersion,
            InstanceId = information.AppInformation.InstanceId.ToString(),
            OsVersion = information.AppInformation.OsVersion,
            SessionId = information.SessionId.ToString(),
            UiLanguage = information.UiLanguage?.Name ?? string.Empty,
            OsLanguage = information.OsLanguage?.Name ?? string.Empty,
            UserUiTheme = information.UserUiTheme.ToString(),
            OsUiTheme = information.OsUiTheme.ToString(),
            IsLoggedIn = information.UserInformation.IsLoggedIn,
            AccountId = information.UserInformation.AccountId?.ToString() ?? string.Empty,
            PlanId = information.UserInformation.PlanId,
            InstallationPath = information.InstallerInformation.InstallationPath.ToString(),
            InstallationMode = information.InstallerInformation.InstallationMode.ToString(),
            InstallationSource = information.InstallerInformation.InstallationSource.ToString(),
            IsAutorunEnabled = information.InstallerInformation.IsAutorunEnabled,
            FirefoxExtensionState = information.SettingsInformation.FirefoxExtensionState.ToString(),
            ChromeExtensionState = information.SettingsInformation.ChromeExtensionState.ToString(),
            EdgeExtensionState = information.SettingsInformation.EdgeExtensionState.ToString()
        };
        foreach (var (settingName, source) in information.AppConfiguration)
        {
            // Assigns through the indexer, so a setting name that appears again replaces the
            // earlier value instead of throwing.
            clientInformation.AppConfiguration[settingName] = source.ToString();
        }
        // Each experiment becomes one AbExperiment entry, and its variant is sent as the variant's
        // ToString text.
        clientInformation.AbExperiments.AddRange(information.AbExperiments.Select(experiment => new AbExperiment
        {
            Id = experiment.Id,
            Name = experiment.Name,
            Variant = experiment.Variant.ToString()
        }));
        return clientInformation;
    }
}

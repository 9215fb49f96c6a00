/*
 * Holds the app part of a statistic's client information, filled by AppInfoStatisticEnricher and
 * AdminEnricher.
 */
using DeepL.Utilities.Shell;

namespace DeepL.Models.Statistics.ClientInformation;

public sealed class AppInformation
{
    public string SemanticVersion { get; set; } = string.Empty;
    public Guid InstanceId { get; set; }
    public string OsVersion { get; set; } = string.Empty;
    public AdminStatus AdminStatus { get; set; }
}

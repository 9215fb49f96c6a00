/*
 * Fixes the order in which storage sources are consulted, earliest first, so machine registry
 * values override every other source.
 */
namespace DeepL.Models.Configuration;

internal sealed class AppConfigurationSourcePriority : IAppConfigurationPriority
{
    private static readonly AppConfigurationSource[] priorityList = [
        AppConfigurationSource.MachineRegistry,
        AppConfigurationSource.UserRegistry,
        AppConfigurationSource.Environment,
        AppConfigurationSource.Cli,
        AppConfigurationSource.LocalSettings,
        AppConfigurationSource.SourceLocalAppData,
        AppConfigurationSource.Default,
    ];
    
    public AppConfigurationSource[] GetPriotizedListOfConfigurationSources()
    {
        // Every call returns the same static array instance.
        return priorityList;
    }
}

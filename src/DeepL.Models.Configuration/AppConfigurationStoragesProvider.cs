/*
 * Holds the injected storage instances that AppConfigurationStorages groups by source.
 */
using DeepL.Utilities.DI;

namespace DeepL.Models.Configuration;

internal sealed class AppConfigurationStoragesProvider : IAppConfigurationStoragesProvider, IContainerInstance
{
    public required IEnumerable<IAppConfigurationStorage> Storages { get; init; }
}

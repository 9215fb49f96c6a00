/*
 * Reads settings from a fixed policies key in the machine-wide registry. Its source comes first in
 * the priority list, so these values override every other source.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Registry;

namespace DeepL.Models.Configuration;

/// <summary>
/// App setting stored in machine-wide registry
/// </summary>
internal sealed class MachineRegistryAppConfigurationStorage : AbstractRegistryAppConfigurationStorage, IContainerInstance
{
    public override AppConfigurationSource Source => AppConfigurationSource.MachineRegistry;

    public MachineRegistryAppConfigurationStorage(IRegistryManager registryManager, ILogger logger)
        : base(registryManager, logger, RegistrySpace.Machine, "SOFTWARE\\Policies\\DeepL SE")
    {
    }
}

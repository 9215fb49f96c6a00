/*
 * Reads settings from the same policies key in the user's registry. These values override
 * environment, command-line and local sources but yield to the machine registry.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Registry;

namespace DeepL.Models.Configuration;

/// <summary>
/// App setting stored in user-specific registry
/// </summary>
internal sealed class UserRegistryAppConfigurationStorage : AbstractRegistryAppConfigurationStorage, IContainerInstance
{
    public override AppConfigurationSource Source => AppConfigurationSource.UserRegistry;

    public UserRegistryAppConfigurationStorage(IRegistryManager registryManager, ILogger logger)
        : base(registryManager, logger, RegistrySpace.User, "SOFTWARE\\Policies\\DeepL SE")
    {
    }
}

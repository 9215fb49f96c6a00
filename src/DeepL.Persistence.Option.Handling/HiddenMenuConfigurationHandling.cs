using DeepL.Models.App;
using DeepL.Models.OptionsHandling;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;

namespace DeepL.Persistence.Option.Handling;

// appSpecificPaths is passed by the container; the reset concerns the settings file only.
internal sealed class HiddenMenuConfigurationHandling(IResetEntity<Options> resetEntity, IAppSpecificPaths appSpecificPaths, ILogger logger)
    : IHiddenMenuConfigurationHandling, ITransient
{
    public void ResetUserSettings()
    {
        logger.Info("Resetting the user settings to their defaults");
        resetEntity.ResetEntity();
    }
}

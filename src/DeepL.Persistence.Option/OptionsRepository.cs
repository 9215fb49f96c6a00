using DeepL.Models.App;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.App;

namespace DeepL.Persistence.Option;

// The user's settings file (JSON); the defaults of Options until it is first saved.
// The container calls Initialize() right after creating it.
internal sealed class OptionsRepository : RepositoryBase<Options>, IResetEntity<Options>, IInitializer, IContainerInstance
{
    public override Options Entity { get; set; } = new();

    // appInfo is passed by the container; the settings file does not depend on the version.
    public OptionsRepository(
        IAppSpecificPathsViewModel appSpecificPaths,
        Func<string, IStreamProvider> streamProviderFactory,
        ISerializer serializer,
        IAppInfo appInfo,
        ILogger logger
    ) : base(streamProviderFactory(appSpecificPaths.UserSettingsFile), serializer, logger)
    {
    }

    public void Initialize() => Load();

    public void ResetEntity()
    {
        Entity = new Options();
        Save();
    }
}

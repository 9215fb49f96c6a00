/*
 * Binds the repository base to the developer options file and loads that file during construction,
 * so Entity is filled before any caller reads it.
 */
using DeepL.Models.App;

namespace DeepL.Persistence.DeveloperOptions;

internal sealed class DeveloperOptionsRepository : RepositoryBase<DeveloperOptionsEntity>, IDeveloperOptionsRepository
{
    public override DeveloperOptionsEntity Entity { get; set; } = new ();

    public DeveloperOptionsRepository(
        IAppSpecificPaths appSpecificPaths,
        Func<string, IStreamProvider> streamProviderFactory,
        ISerializer serializer,
        DeepL.Utilities.Logging.ILogger logger
    ) : base(streamProviderFactory(appSpecificPaths.DeveloperOptionsFile), serializer, logger)
    {
        Load();
    }
}

using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;

namespace DeepL.Persistence.Option.Handling;

internal sealed class CefConfigurationHandling : IContainerInstance
{
    public required IRepository<Options> Repository { get; init; }

    // The browser version of the last start (a new version starts with a fresh browser cache).
    public string? LastStartedCefVersion
    {
        get => Repository.Entity.LastStartedCefVersion;
        set
        {
            Repository.Entity.LastStartedCefVersion = value;
            Repository.Save();
        }
    }
}

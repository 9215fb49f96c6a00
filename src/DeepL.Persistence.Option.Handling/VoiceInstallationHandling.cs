/*
 * Holds the voice to install at startup in the stored options; the value may be null, and each
 * assignment is written and saved at once.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Persistence.Option.Entities;
using DeepL.Utilities.DI;

namespace DeepL.Persistence.Option.Handling;

internal sealed class VoiceInstallationHandling(IRepository<Options> repository) : IVoiceInstallationHandling, IContainerInstance
{
    public string? InstallVoiceAtStartup
    {
        get => repository.Entity.InstallVoiceAtStartup;
        set
        {
            repository.Entity.InstallVoiceAtStartup = value;
            repository.Save();
        }
    }
}

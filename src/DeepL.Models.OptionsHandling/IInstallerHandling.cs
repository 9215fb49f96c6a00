using ZeroInstall.Model;

namespace DeepL.Models.OptionsHandling;

// The update the program was restarted for, kept until the next start reads it.
public interface IInstallerHandling
{
    void SaveUpdatedVersion(ImplementationVersion from, ImplementationVersion to);

    // Both null when no update was stored.
    (ImplementationVersion? From, ImplementationVersion? To) GetAndClearUpdatedVersions();
}

namespace DeepL.Models.App;

// The installation source ("msstore", ...) given by the installer with --installed-from.
public interface IInstallationSourceManager
{
    string InstallationSource { get; }
}

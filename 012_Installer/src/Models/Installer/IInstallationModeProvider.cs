namespace DeepL.ViewModels.Installer;

public interface IInstallationModeProvider
{
    InstallationMode InstallationMode { get; }
}

public enum InstallationMode
{
    Unspecified,
    None,
    Maschine,
    User,
    Portable, // revision skew: Installer
    SystemwidePerUserLink, // revision skew: Installer
    Systemwide // revision skew: Installer
}

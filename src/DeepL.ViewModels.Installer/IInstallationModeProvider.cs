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
    Systemwide, // revision skew: Installer
    /// <summary>
    /// These aliases share underlying values, so Portable equals User and SystemwidePerUserLink
    /// equals Maschine.
    /// </summary>
    Portable = User, // revision skew: Installer (integrated for the user)
    SystemwidePerUserLink = Maschine // revision skew: Installer (integrated machine-wide)
}

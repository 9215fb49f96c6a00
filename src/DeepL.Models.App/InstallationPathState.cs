namespace DeepL.Models.App;

// Whether the program runs from the default 0install directory (statistics).
public enum InstallationPathState
{
    /// <summary>
    /// DefaultPath is zero, so an unset field reads as DefaultPath.
    /// </summary>
    DefaultPath,
    NotDefaultPath
}

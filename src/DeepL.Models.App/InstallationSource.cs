namespace DeepL.Models.App;

// Where the program was installed from (statistics).
public enum InstallationSource
{
    /// <summary>
    /// OfflineExe is zero, so an unset field reads as OfflineExe.
    /// </summary>
    OfflineExe,
    MsStore
}

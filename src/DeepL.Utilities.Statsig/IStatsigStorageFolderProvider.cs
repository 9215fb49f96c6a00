namespace DeepL.Utilities.Statsig;

/// <summary>
/// The adapter creates this directory; if that fails, corrupt-cache recovery is disabled.
/// </summary>
public interface IStatsigStorageFolderProvider
{
    /// <summary>
    /// Absolute directory the Statsig SDK should store its local persistent state in.
    /// </summary>
    string StatsigStorageDirectory { get; }
}

// Stand-in for Statsig (not served; no network): where the SDK would cache gate values on disk. The stand-in
// has no values to cache and writes nothing.
namespace Statsig.Client.Storage;

public static class PersistentStore
{
    public static void SetStorageFolder(string folder)
    {
    }
}

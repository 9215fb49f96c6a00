/*
 * Groups the provided storages by source once, at construction. To find the storage for a setting,
 * it walks the sources in priority order and returns the first storage that reports itself
 * responsible.
 */
using DeepL.Utilities.DI;

namespace DeepL.Models.Configuration;

internal sealed class AppConfigurationStorages : IAppConfigurationStorages
{
    private readonly IDictionary<AppConfigurationSource, IList<IAppConfigurationStorage>> storageDictionary;
    private readonly IAppConfigurationPriority appConfigurationPriority;

    public AppConfigurationStorages(IAppConfigurationStoragesProvider appConfigurationStoragesProvider, IAppConfigurationPriority appConfigurationPriority)
    {
        this.appConfigurationPriority = appConfigurationPriority;

        // The storages are enumerated once here, so later changes to the provider's sequence are
        // not seen.
        storageDictionary = BuildStoragesDictionary(appConfigurationStoragesProvider.Storages);
    }

    public IAppConfigurationStorage? GetStorageForSetting(string settingName)
    {
        var prioritized = appConfigurationPriority.GetPriotizedListOfConfigurationSources();
        foreach (var source in prioritized) {
            // A source that appears in the priority list but has no storages is skipped.
            if (storageDictionary.TryGetValue(source, out var sourceStorages) && sourceStorages.Any()) {
                foreach (var storage in sourceStorages) {
                    if (storage.IsResponsible(settingName)) {
                        return storage;
                    }
                }
            }
        }

        // Null means no storage holds the setting, and callers then treat it as Default and
        // read-only.
        return null;
    }

    /// <summary>
    /// Within one source, storages keep their order from the provider sequence, and that order
    /// decides which one answers first.
    /// </summary>
    private static IDictionary<AppConfigurationSource, IList<IAppConfigurationStorage>> BuildStoragesDictionary(IEnumerable<IAppConfigurationStorage> providers)
    {
        var source = new Dictionary<AppConfigurationSource, IList<IAppConfigurationStorage>>();
        foreach (var provider in providers) {
            var key = provider.Source;
            if (!source.ContainsKey(key)) {
                source[key] = new List<IAppConfigurationStorage>();
            }

            source[key].Add(provider);
        }

        return source;
    }
}

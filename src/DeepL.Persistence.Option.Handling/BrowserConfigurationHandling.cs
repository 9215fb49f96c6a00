/*
 * Wraps one dictionary of Options, chosen by the configuration delegate passed to the constructor.
 * Each call holds configurationLock, so Save, Load, Delete and Exists on one instance never
 * interleave. The lock is per instance.
 */
using DeepL.Models.OptionsHandling;
using DeepL.Persistence.Option.Entities;

namespace DeepL.Persistence.Option.Handling;

// The key/value settings of one web app, kept in the settings file.
internal abstract class BrowserConfigurationHandling(IRepository<Options> repository, Func<Options, Dictionary<string, string>> configuration)
    : IBrowserConfigurationHandling
{
    private readonly object configurationLock = new();

    public void Save(string key, string value)
    {
        lock (configurationLock)
        {
            // Indexer assignment adds or overwrites the key, and then the whole file is saved.
            configuration(repository.Entity)[key] = value;
            repository.Save();
        }
    }

    public string? Load(string key)
    {
        lock (configurationLock)
        {
            // Returns null for a missing key.
            return configuration(repository.Entity).GetValueOrDefault(key);
        }
    }

    public void Delete(string key)
    {
        lock (configurationLock)
        {
            // Remove returns false for a missing key, so deleting one writes nothing.
            if (configuration(repository.Entity).Remove(key))
            {
                repository.Save();
            }
        }
    }

    public bool Exists(string key)
    {
        lock (configurationLock)
        {
            return configuration(repository.Entity).ContainsKey(key);
        }
    }
}

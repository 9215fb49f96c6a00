/*
 * Keeps an in-memory copy of the persisted overwrites so that lookups never touch storage.
 * Overwrite and Reset first write through the persistence and then reload the whole dictionary
 * from Load, so the copy matches what is stored after every change. Lookups for a name without an
 * overwrite give null or -1.
 */
using DeepL.Utilities.ABExperimentation;
using DeepL.Utilities.DI;

namespace DeepL.Models.ABExperimentation;

// The overwrites set in the hidden menu, kept in the overrides file.
internal sealed class AbFlagSystemOverwriteContainer : IAbFlagSystemOverwriteContainer, IContainerInstance
{
    private readonly IAbExperimentationOverwritePersistence persistence;
    /// <summary>
    /// Replaced as a whole and never edited in place. If Load lists one name twice, Read keeps the
    /// later entry.
    /// </summary>
    private IReadOnlyDictionary<string, IAbExperimentOverwrite> overwrites;

    public AbFlagSystemOverwriteContainer(IAbExperimentationOverwritePersistence persistence)
    {
        this.persistence = persistence;
        overwrites = Read();
    }

    public void Overwrite(string experimentName, int id, AbVariant variant)
    {
        persistence.Overwrite(experimentName, id, variant);
        overwrites = Read();
    }

    public void Reset(string experimentName)
    {
        persistence.Reset(experimentName);
        overwrites = Read();
    }

    public AbVariant? TryGetOverwriteVariantFor(string experimentName)
        => overwrites.TryGetValue(experimentName, out var overwrite) ? overwrite.Variant : null;

    public int TryGetOverwriteIdFor(string experimentName)
        => overwrites.TryGetValue(experimentName, out var overwrite) ? overwrite.Id : -1;

    /// <summary>
    /// Returns a copied list, so later replacements of the dictionary do not change what the caller
    /// holds.
    /// </summary>
    public IEnumerable<string> GetOverwrittenNames() => overwrites.Keys.ToList();

    private IReadOnlyDictionary<string, IAbExperimentOverwrite> Read()
    {
        var read = new Dictionary<string, IAbExperimentOverwrite>();
        foreach (var overwrite in persistence.Load())
            read[overwrite.ExperimentName] = overwrite;
        return read;
    }
}

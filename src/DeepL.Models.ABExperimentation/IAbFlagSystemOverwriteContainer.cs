using DeepL.Utilities.ABExperimentation;

namespace DeepL.Models.ABExperimentation;

public interface IAbFlagSystemOverwriteContainer
{
    void Overwrite(string experimentName, int id, AbVariant variant);

    void Reset(string experimentName);

    AbVariant? TryGetOverwriteVariantFor(string experimentName);

    // The id stored with the overwrite, -1 when the experiment is not overwritten.
    int TryGetOverwriteIdFor(string experimentName);

    IEnumerable<string> GetOverwrittenNames();
}

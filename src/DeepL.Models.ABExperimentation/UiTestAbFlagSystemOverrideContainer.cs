using DeepL.Utilities.ABExperimentation;
using DeepL.Utilities.DI;

namespace DeepL.Models.ABExperimentation;

// Used instead of AbFlagSystemOverwriteContainer while a UI test runs: every experiment that the test did not
// overwrite runs variant A, so the tests see the same program whatever the server assigns.
internal sealed class UiTestAbFlagSystemOverrideContainer : IAbFlagSystemOverwriteContainer, IContainerInstance
{
    private readonly AbFlagSystemOverwriteContainer overwrites;

    public UiTestAbFlagSystemOverrideContainer(IAbExperimentationOverwritePersistence persistence)
    {
        overwrites = new AbFlagSystemOverwriteContainer(persistence);
    }

    public void Overwrite(string experimentName, int id, AbVariant variant) => overwrites.Overwrite(experimentName, id, variant);

    public void Reset(string experimentName) => overwrites.Reset(experimentName);

    public AbVariant? TryGetOverwriteVariantFor(string experimentName) => overwrites.TryGetOverwriteVariantFor(experimentName) ?? AbVariant.A;

    public int TryGetOverwriteIdFor(string experimentName) => overwrites.TryGetOverwriteIdFor(experimentName);

    public IEnumerable<string> GetOverwrittenNames() => overwrites.GetOverwrittenNames();
}

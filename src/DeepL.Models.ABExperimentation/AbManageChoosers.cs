/*
 * Collects the experiment names that desktop choosers implement into a set, so duplicates
 * collapse. The chooser list and the set are both built on the first read of ImplementedNames.
 */
namespace DeepL.Models.ABExperimentation;

internal sealed class AbManageChoosers : IAbManageChoosers
{
    private readonly Lazy<IReadOnlyCollection<string>> implementedNames;

    public IReadOnlyCollection<string> ImplementedNames => implementedNames.Value;

    public AbManageChoosers(Lazy<IReadOnlyList<IAbExperimentationChooser>> choosers)
    {
        implementedNames = new Lazy<IReadOnlyCollection<string>>(() => choosers.Value.Select(chooser => chooser.ExperimentName).ToHashSet());
    }
}

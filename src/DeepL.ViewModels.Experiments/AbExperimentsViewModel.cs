using DeepL.Models.ABExperimentation;
using DeepL.Utilities.ABExperimentation;
using DeepL.Utilities.DI;

namespace DeepL.ViewModels.Experiments;

/// <summary>
///     The web experiments of this run as the web app reads them ("releaseGroups" in its local storage):
///     <c>{id}.{name}.{variant}.{breakout}</c> per experiment, joined by '_'; the web app names the variants 1 and 2.
/// </summary>
internal sealed class AbExperimentsViewModel : IAbExperimentsViewModel, IContainerInstance
{
    public required IAbManageExperiments AbManageExperiments { get; init; }

    public string ExperimentsStringForWeb =>
        string.Join("_", AbManageExperiments.ExperimentsInApp
                                            .Where(experiment => experiment.Type == AbExperimentType.Web)
                                            .Select(experiment => $"{experiment.Id}.{experiment.Name}.{(experiment.Variant == AbVariant.B ? 2 : 1)}.{experiment.Breakout}"));
}

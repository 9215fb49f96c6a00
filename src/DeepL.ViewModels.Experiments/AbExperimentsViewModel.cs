using DeepL.Models.ABExperimentation;
using DeepL.Utilities.DI;
using DeepL.ViewModels.Browser.Cookies;

namespace DeepL.ViewModels.Experiments;

/// <summary>
///     The web experiments of this run as the web app reads them ("releaseGroups" in its local storage):
///     <c>{id}.{name}.{variant}.{breakout}</c> per experiment (as <see cref="AbWebExperimentViewModel" /> gives them), joined by '_'.
/// </summary>
internal sealed class AbExperimentsViewModel : IAbExperimentsViewModel, IContainerInstance
{
    public required IAbManageExperiments AbManageExperiments { get; init; }

    public string ExperimentsStringForWeb =>
        string.Join("_", AbManageExperiments.ExperimentsInApp
                                            .Where(experiment => experiment.Type == AbExperimentType.Web)
                                            .Select(experiment => new AbWebExperimentViewModel(experiment))
                                            .Select(web => $"{web.Id}.{web.Name}.{web.Variant}.{web.BreakoutId}"));
}

/*
 * Copies an A/B experiment's id, name and breakout into a view model and turns its variant into a
 * one-based number.
 */
using DeepL.Models.ABExperimentation;
using DeepL.Utilities.ABExperimentation;

namespace DeepL.ViewModels.Browser.Cookies;

public sealed class AbWebExperimentViewModel
{
    public int Id { get; }

    public string Name { get; }

    public int Variant { get; }

    public int BreakoutId { get; }

    public AbWebExperimentViewModel(IAbExperiment experiment)
    {
        this.Id = experiment.Id;
        this.Name = experiment.Name;
        // Defined0 becomes 1 and Defined1 becomes 2, and any other value also falls back to 1.
        this.Variant = experiment.Variant switch
        {
            AbVariant.Defined0 =>
                1,
            AbVariant.Defined1 =>
                2,
            _ =>
                1
        };
        this.BreakoutId = experiment.Breakout;
    }
}

/*
 * Defines how an A/B experiment can be forced. NotOverwritten is the zero default, and A or B
 * names the variant to pin. The view model pairs the override with the experiment's id, name,
 * type, current choice, reason text and a filter test.
 */
using DeepL.Models.ABExperimentation;
using DeepL.Utilities.ABExperimentation;

namespace DeepL.ViewModels.HiddenMenu.Experiments;

public enum AbExperimentOverwrite
{
    NotOverwritten,
    A,
    B,
}

public interface IAbExperimentOverwriteViewModel
{
    int Id { get; }
    string Name { get; }
    AbExperimentType Type { get; }

    AbExperimentOverwrite Overwrite { get; set; }

    string ChoiceAndReason { get; }

    AbVariant Choice { get; }

    bool IsFilteredOut(string filterstring);
}

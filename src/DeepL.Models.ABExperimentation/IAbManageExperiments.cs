namespace DeepL.Models.ABExperimentation;

/// <summary>
/// Two views of the same experiments: what the program runs with versus what the server assigned.
/// </summary>
public interface IAbManageExperiments
{
    // The experiments the program runs with: those the server assigned and those only overwritten (hidden menu),
    // each with the variant IAbFlagSystem chooses.
    IReadOnlyList<IAbExperiment> ExperimentsInApp { get; }

    // The experiment as the server assigned it (the persisted answer until the first answer of this run).
    IAbExperiment? TryGetAssignedExperiment(string experimentName);
}

using DeepL.Utilities.ABExperimentation;

namespace DeepL.Models.ABExperimentation;

/// <summary>
/// The server response, the persistence and AbManageExperiments all create experiments through this
/// factory.
/// </summary>
public interface IAbExperimentFactory
{
    // The type is left at Web by the server and the persistence; AbManageExperiments sets it from the choosers.
    IAbExperiment Create(int id, string name, AbVariant variant, int breakout, AbExperimentType type = AbExperimentType.Web);
}

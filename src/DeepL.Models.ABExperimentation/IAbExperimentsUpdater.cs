namespace DeepL.Models.ABExperimentation;

/// <summary>
/// Setter only, so callers can switch updating on or off but cannot read the state.
/// </summary>
public interface IAbExperimentsUpdater
{
    // While active, the experiments are fetched again every IAbManageExperimentsConfiguration.UpdateInterval.
    bool IsAutoUpdateActive { set; }
}

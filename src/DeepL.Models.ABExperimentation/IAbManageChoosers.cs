namespace DeepL.Models.ABExperimentation;

/// <summary>
/// Any experiment whose name is missing from this list has no desktop implementation.
/// </summary>
public interface IAbManageChoosers
{
    // The names of the experiments that the desktop code implements.
    IReadOnlyCollection<string> ImplementedNames { get; }
}

/*
 * Lets the refresh interval used by AbManageExperiments come from outside the class.
 */
namespace DeepL.Models.ABExperimentation;

public interface IAbManageExperimentsConfiguration
{
    TimeSpan UpdateInterval { get; }
}

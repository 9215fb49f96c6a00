/*
 * Abstraction exposing only whether the current run is the first.
 */
namespace DeepL.ViewModels.Installer;

public interface IIsFirstRunChecker
{
    bool IsFirstRun { get; }
}

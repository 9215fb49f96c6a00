/*
 * Provides a run mode whose debug flag the constructor always sets to false.
 */
using DeepL.Utilities.DI;

namespace DeepL.Utilities.Environment;

public interface IRunMode
{
    bool IsDebug { get; }
}

class RunMode : IRunMode, IContainerInstance
{
    public RunMode() => IsDebug = false;

    public bool IsDebug { get; }
}

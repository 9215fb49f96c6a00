// Stand-in for ZeroInstall.Model (not served): the result of a 0install selection; the callers read the
// version of the main implementation.
namespace ZeroInstall.Model.Selection;

public sealed class Selections
{
    public required ImplementationSelection MainImplementation { get; init; }
}

// Stand-in for ZeroInstall.Model (not served): one implementation chosen by a 0install selection.
namespace ZeroInstall.Model.Selection;

public sealed class ImplementationSelection
{
    public required ImplementationVersion Version { get; init; }
}

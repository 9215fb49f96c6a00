// Stand-in for FlaUI.Core (not served): which kind of text selection a text pattern supports.
namespace FlaUI.Core.Definitions;

public enum SupportedTextSelection
{
    None,
    Single,
    Multiple
}

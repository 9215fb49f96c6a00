// Stand-in for FlaUI.Core (not served): the UI Automation Text2 pattern; the callers use only what it shares
// with the Text pattern.
namespace FlaUI.Core.Patterns;

public interface ITextPattern2 : ITextPattern
{
}

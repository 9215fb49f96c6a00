// Stand-in for FlaUI.Core (not served): the UI Automation TextChild pattern, which leads to the element
// holding the text.
using FlaUI.Core.AutomationElements;

namespace FlaUI.Core.Patterns;

public interface ITextChildPattern
{
    AutomationElement TextContainer { get; }
}

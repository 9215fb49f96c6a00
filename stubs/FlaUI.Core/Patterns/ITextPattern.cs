// Stand-in for FlaUI.Core (not served): the UI Automation Text pattern (selection and document range).
using FlaUI.Core.Definitions;

namespace FlaUI.Core.Patterns;

public interface ITextPattern
{
    SupportedTextSelection SupportedTextSelection { get; }

    ITextRange DocumentRange { get; }

    ITextRange[] GetSelection();
}

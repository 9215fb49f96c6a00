// Stand-in for FlaUI.Core (not served): a range of text in a UI Automation text pattern. It lives in
// FlaUI.Core.Patterns (not FlaUI.Core) because that is the namespace the callers import.
using System.Collections.Generic;
using System.Drawing;
using FlaUI.Core.Identifiers;

namespace FlaUI.Core.Patterns;

public interface ITextRange
{
    string GetText(int maxLength);

    IEnumerable<Rectangle> GetBoundingRectangles();

    object GetAttributeValue(TextAttributeId attribute);
}

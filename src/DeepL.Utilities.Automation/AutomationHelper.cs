using System.Drawing;
using FlaUI.Core.AutomationElements;
using FlaUI.Core.Definitions;
using FlaUI.Core.Patterns;
using FlaUI.UIA3.Identifiers;

namespace DeepL.Utilities.Automation;

internal static class AutomationHelper
{
    public static string? DetermineSelectedText(AutomationElement element)
    {
        // Don't change the order of extraction because unfiltered patterns like Text or Text2
        // are often supported by elements, which don't refer to any selectable text.
        // Finally, GetText returns empty strings whenever no text selection is there and no error is raised.
        // When changing the order, another subsequent evaluation is required
        // which again would test the same pattern for that particular element, causing a performance drop.
        // Hence, text retrieval is executed in-line for the specific patterns, altough this increases the code size.
        string? selection = DetermineSelectedTextFromTextPattern(element);
        if (string.IsNullOrWhiteSpace(selection))
            selection = DetermineSelectedTextFromText2Pattern(element);
        if (string.IsNullOrWhiteSpace(selection))
            selection = DetermineSelectedTextFromTextChildPattern(element);

        return selection;
    }

    public static string? DetermineSelectedTextFromTextPattern(AutomationElement element)
    {
        string? selection = null;
        if (element.Patterns.Text.IsSupported)
        {
            var rangeSelection = DetermineSelectionFromTextPattern(element);
            if (rangeSelection != null)
                selection = string.Join(" ", rangeSelection.Select(s => s.GetText(-1)));
        }

        return selection;
    }

    public static string? DetermineSelectedTextFromText2Pattern(AutomationElement element)
    {
        string? selection = null;
        if (element.Patterns.Text2.IsSupported)
        {
            var rangeSelection = DetermineSelectionFromText2Pattern(element);
            if (rangeSelection != null)
                selection = string.Join(" ", rangeSelection.Select(s => s.GetText(-1)));
        }

        return selection;
    }

    public static string? DetermineSelectedTextFromTextChildPattern(AutomationElement element)
    {
        string? selection = null;
        if (element.Patterns.TextChild.IsSupported)
        {
            selection = DetermineSelectedTextFromTextPattern(element.Patterns.TextChild.Pattern.TextContainer);
            if (string.IsNullOrWhiteSpace(selection))
                selection = DetermineSelectedTextFromText2Pattern(element.Patterns.TextChild.Pattern.TextContainer);
        }

        return selection;
    }

    public static ITextRange[]? DetermineSelection(AutomationElement element)
    {
        // Don't change the order of extraction because unfiltered patterns like Text or Text2
        // are often supported by elements, which don't refer to any selectable text.
        var s = DetermineSelectionFromTextPattern(element);
        if (s == null)
            s = DetermineSelectionFromText2Pattern(element);
        if (s == null)
            s = DetermineSelectionFromTextChildPattern(element);
        return s;
    }

    public static ITextRange[]? DetermineSelectionFromTextPattern(AutomationElement element)
    {
        if (element.Patterns.Text.IsSupported && element.Patterns.Text.Pattern.SupportedTextSelection != SupportedTextSelection.None)
            return element.Patterns.Text.Pattern.GetSelection();

        return null;
    }

    public static ITextRange[]? DetermineSelectionFromText2Pattern(AutomationElement element)
    {
        if (element.Patterns.Text2.IsSupported && element.Patterns.Text2.Pattern.SupportedTextSelection != SupportedTextSelection.None)
            return element.Patterns.Text2.Pattern.GetSelection();

        return null;
    }

    public static ITextRange[]? DetermineSelectionFromTextChildPattern(AutomationElement element)
    {
        if (element.Patterns.TextChild.IsSupported)
        {
            var selection = DetermineSelectionFromTextPattern(element.Patterns.TextChild.Pattern.TextContainer);
            if (selection == null)
                selection = DetermineSelectionFromText2Pattern(element.Patterns.TextChild.Pattern.TextContainer);

            return selection;
        }

        return null;
    }

    public static bool? DetermineEditibility(AutomationElement element)
    {
        // Don't change the order of extraction because unfiltered patterns like Text or Text2
        // are often supported by elements, which don't refer to any selectable text.
        var s = DetermineEditibilityFromTextPattern(element);
        if (s == null)
            s = DetermineEditibilityFromText2Pattern(element);
        if (s == null)
            s = DetermineEditibilityFromTextChildPattern(element);
        return s;
    }

    public static bool? DetermineEditibilityFromTextPattern(AutomationElement element)
    {
        if (element.Patterns.Text.IsSupported)
        {
            var obj = element.Patterns.Text.Pattern.DocumentRange.GetAttributeValue(TextAttributes.IsReadOnly);
            if (obj is bool b)
                return !b;
        }

        return null;
    }

    public static bool? DetermineEditibilityFromText2Pattern(AutomationElement element)
    {
        if (element.Patterns.Text2.IsSupported)
        {
            var obj = element.Patterns.Text2.Pattern.DocumentRange.GetAttributeValue(TextAttributes.IsReadOnly);
            if (obj is bool b)
                return !b;
        }

        return null;
    }

    public static bool? DetermineEditibilityFromTextChildPattern(AutomationElement element)
    {
        if (element.Patterns.TextChild.IsSupported)
        {
            var b = DetermineEditibilityFromTextPattern(element.Patterns.TextChild.Pattern.TextContainer);
            if (b == null)
                b = DetermineEditibilityFromText2Pattern(element.Patterns.TextChild.Pattern.TextContainer);

            return b;
        }

        return null;
    }

    public static AutomationBoundingBox[] DetermineSelectionBoundingBoxParts(AutomationElement element)
    {
        try
        {
            var selection = DetermineSelection(element);
            if (selection is null || !selection.Any())
                return [];

            return selection
                .SelectMany(range => range.GetBoundingRectangles())
                .Select((Rectangle rect) => new AutomationBoundingBox(rect))
                .ToArray();
        }
        catch (Exception)
        {
            return [];
        }
    }

    public static string?[] DetermineSupportedPatternIds(AutomationElement element)
    {
        try
        {
            return element.GetSupportedPatterns().Select((patternId) => patternId.Name).ToArray();
        }
        catch (Exception)
        {
            return [];
        }
    }
}

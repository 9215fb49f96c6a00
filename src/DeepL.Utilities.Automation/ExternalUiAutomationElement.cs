using FlaUI.Core.AutomationElements;
using FlaUI.Core.Definitions;
using FlaUI.Core.Patterns;
using System.Linq;

namespace DeepL.Utilities.Automation;

internal class ExternalUiAutomationElement : IExternalUiElement
{
    private readonly AutomationElement element;
    private ProcessInfo? sourceProcess;
    private AutomationBoundingBox? automationBoundingBox;
    private AutomationBoundingBox[]? textSelectionBoundingBoxParts;
    private AutomationBoundingBox? fullTextSelectionBoundingBox;
    private bool? isTextEditable;
    private string? textSelection;
    private string?[]? supportedPatternIds;

    public ProcessInfo SourceProcess => sourceProcess ??= new ProcessInfo(SourceProcessId);
    public int SourceProcessId { get; }
    public AutomationBoundingBox AutomationBoundingBox => automationBoundingBox ??= DetermineBoundingBox();

    public bool IsTextEditable => isTextEditable ??= DetermineEditability();

    public bool HasTextSelection => !string.IsNullOrEmpty(TextSelection);
    public string TextSelection => textSelection ??= DetermineTextSelection() ?? string.Empty;

    public AutomationBoundingBox[] TextSelectionBoundingBoxParts => textSelectionBoundingBoxParts ??= AutomationHelper.DetermineSelectionBoundingBoxParts(element);

    public AutomationBoundingBox? FullTextSelectionBoundingBox => fullTextSelectionBoundingBox ??= DetermineFullSelectionBoundingBox(TextSelectionBoundingBoxParts);

    public string?[] SupportedPatternIds => supportedPatternIds ??= AutomationHelper.DetermineSupportedPatternIds(element);

    internal ExternalUiAutomationElement(AutomationElement element)
    {
        this.element = element;
        SourceProcessId = element.Properties.ProcessId;
    }

    public override string ToString()
    {
        try
        {
            return element.ToString();
        }
        catch (Exception)
        {
            return string.Empty;
        }
    }

    public IExternalUiElement? GetParent()
    {
        var parent = element.Parent;
        if (parent != null)
            return new ExternalUiAutomationElement(parent);
        return null;
    }

    private bool DetermineEditability()
    {
        try
        {
            if (!element.Properties.IsEnabled.ValueOrDefault)
                return false;

            if (!element.IsAvailable || element.Properties.IsOffscreen.ValueOrDefault)
                return false;

            if (!(element.Properties.BoundingRectangle.IsSupported))
                return false;

            return AutomationHelper.DetermineEditibility(element).GetValueOrDefault();
        }
        catch (Exception)
        {
            return false;
        }
    }

    private string? DetermineTextSelection()
    {
        try
        {
            return AutomationHelper.DetermineSelectedText(element);
        }
        catch (Exception)
        {
            return null;
        }
    }

    private AutomationBoundingBox DetermineBoundingBox()
    {
        try
        {
            return new AutomationBoundingBox(element.Properties.BoundingRectangle.ValueOrDefault);
        }
        catch (Exception)
        {
            return AutomationBoundingBox.Empty;
        }
    }

    private static AutomationBoundingBox? DetermineFullSelectionBoundingBox(AutomationBoundingBox[] boundingBoxParts)
    {
        try
        {
            if (!boundingBoxParts.Any())
                return null;

            return boundingBoxParts.Aggregate((a, b) => a.Merge(b));
        }
        catch (Exception)
        {
            return null;
        }
    }
}

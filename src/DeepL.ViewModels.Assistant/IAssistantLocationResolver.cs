/*
 * Contract for choosing an integer assistant position from a full bounding box and its parts.
 */
using DeepL.Utilities.Automation;

namespace DeepL.ViewModels.Assistant;

public interface IAssistantLocationResolver
{
    (int X, int Y) DetermineAssistantLocation(AutomationBoundingBox fullAutomationBoundingBox, AutomationBoundingBox[] boundingBoxParts);
}

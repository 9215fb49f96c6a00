using DeepL.Utilities.Automation;

namespace DeepL.ViewModels.Assistant;

public interface IAssistantLocationResolver
{
    (int x, int y) DetermineAssistantLocation(AutomationBoundingBox fullAutomationBoundingBox, AutomationBoundingBox[] boundingBoxParts);
}

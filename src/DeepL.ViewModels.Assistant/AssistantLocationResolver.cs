/*
 * Picks the screen point for the assistant icon from a text selection's bounding boxes. The last
 * part box, the end of the selection, is used when any exist, and the full box otherwise. In
 * left-to-right cultures the point is that box's bottom-right corner. In right-to-left cultures it
 * is the bottom-left corner shifted left by the icon size; for example, a BottomLeft.X of 500
 * gives X = 468.
 */
using DeepL.Utilities.Culture;
using DeepL.Utilities.Automation;

namespace DeepL.ViewModels.Assistant;

internal sealed class AssistantLocationResolver : IAssistantLocationResolver
{
    private const int assistantIconSize = 32;
    private readonly ICurrentCultureInfo currentCultureInfo;

    public AssistantLocationResolver(ICurrentCultureInfo currentCultureInfo)
    {
        this.currentCultureInfo = currentCultureInfo;
    }

    public (int X, int Y) DetermineAssistantLocation(
        AutomationBoundingBox fullAutomationBoundingBox,
        AutomationBoundingBox[] boundingBoxParts
    )
    {
        if (currentCultureInfo.CurrentCulture.TextInfo.IsRightToLeft)
        {
            if (boundingBoxParts.Any())
            {
                return (
                    boundingBoxParts.Last().BottomLeft.X - assistantIconSize,
                    boundingBoxParts.Last().BottomLeft.Y
                );
            }

            return (
                fullAutomationBoundingBox.BottomLeft.X - assistantIconSize,
                fullAutomationBoundingBox.BottomLeft.Y
            );
        }

        if (boundingBoxParts.Any())
        {
            return boundingBoxParts.Last().BottomRight;
        }

        return fullAutomationBoundingBox.BottomRight;
    }
}

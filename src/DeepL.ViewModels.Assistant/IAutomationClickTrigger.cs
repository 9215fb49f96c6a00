/*
 * Contract reporting whether the left mouse button is pressed.
 */
namespace DeepL.ViewModels.Assistant;

internal interface IAutomationClickTrigger
{
    bool IsLeftMouseButtonPressed { get; }
}

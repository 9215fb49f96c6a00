/*
 * Opens and hides the assistant introduction; each Show makes a new display in its own transient
 * scope.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.FeatureIntroduction.Display;

namespace DeepL.Views.FeatureIntroduction.Assistant;

internal sealed class DisplayAssistantFeatureIntroduction : IDisplayAssistantFeatureIntroduction, IContainerInstance
{
    private readonly Func<AssistantFeatureIntroductionDisplay> displayFactory;

    private AssistantFeatureIntroductionDisplay? currentDisplay;

    public DisplayAssistantFeatureIntroduction(Func<AssistantFeatureIntroductionDisplay> displayFactory)
    {
        this.displayFactory = displayFactory;
    }

    public void Show()
    {
        // Create an instance of a transient scope
        currentDisplay = displayFactory();
        currentDisplay.Show();
    }

    /// <summary>
    /// Hide acts only on the display from the latest Show; before any Show it does nothing.
    /// </summary>
    public void Hide() => currentDisplay?.Hide();
}

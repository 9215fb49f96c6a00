/*
 * Contract for showing and hiding the assistant feature introduction display.
 */
namespace DeepL.ViewModels.FeatureIntroduction.Display;

public interface IDisplayAssistantFeatureIntroduction
{
    void Show();
    void Hide();
}

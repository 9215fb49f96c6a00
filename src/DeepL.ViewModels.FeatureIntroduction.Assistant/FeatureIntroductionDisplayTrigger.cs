/*
 * Shows the assistant feature introduction only when the usage specification allows it.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.FeatureIntroduction.Display;

namespace DeepL.ViewModels.FeatureIntroduction.Assistant;

public interface IFeatureIntroductionDisplayTrigger
{
    void Trigger();
}

sealed class FeatureIntroductionDisplayTrigger : IFeatureIntroductionDisplayTrigger, IContainerInstance
{
    public required IDisplayAssistantFeatureIntroduction DisplayAssistantFeatureIntroduction { get; init; }
    public required IFeatureIntroductionUsageSpecification FeatureIntroductionUsageSpecification { get; init; }
    public void Trigger()
    {
        // IsAllowed also writes the stored introduction state, so one Trigger call can change what
        // later calls do.
        if (FeatureIntroductionUsageSpecification.IsAllowed())
            DisplayAssistantFeatureIntroduction.Show();
    }
}

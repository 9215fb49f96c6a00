namespace DeepL.ViewModels.HiddenMenu.Display;

/// <summary>Asks for a new web experiment override in a modal window; null when cancelled.</summary>
public interface IDisplayCreateExperimentOverrideWindow
{
    CreateWebExperimentOverrideResult? Show();
}

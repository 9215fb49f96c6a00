/*
 * Holds the assistant's screen position and visibility as shared singleton state. X and Y are null
 * until first set, and every setter goes through SetAndRaisePropertyChanged so that observers see
 * updates.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.Assistant.Display;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.Assistant;

[DIRegistration(typeof(ICurrentAssistantLocation))]
[DIMode(ContainerInstanceMode.Singleton)]
internal sealed class CurrentAssistantLocation : ViewModelBase, ICurrentAssistantLocation
{
    private double? x;
    private double? y;
    private bool isVisible;

    public double? X
    { 
        get => x;
        set => SetAndRaisePropertyChanged(ref x, value);
    }

    public double? Y
    {
        get => y;
        set => SetAndRaisePropertyChanged(ref y, value);
    }
    
    public bool IsVisible
    {
        get => isVisible;
        set => SetAndRaisePropertyChanged(ref isVisible, value);
    }
}

namespace DeepL.ViewModels.Assistant.Display;

/// <summary>
/// Used to communicate the current position of the AI Assistant to the main editor window.
/// </summary>
public interface ICurrentAssistantLocation
{
    /// <summary>
    /// Nullable, so a position may be absent; check before using it.
    /// </summary>
    double? X { get; set; }
    double? Y { get; set; }
    bool IsVisible { get; set; }	
}

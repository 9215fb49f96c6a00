namespace DeepL.ViewModels.Assistant.Display;

/// <summary>
/// Interface for the View window component of the Assistant.Display package
/// to display the assistant.
/// </summary>
public interface IDisplayAssistantView
{
    /// <summary>
    /// Text, position and source window arrive together in one record.
    /// </summary>
    void Show(DisplayAssistantInfo info);
    void Hide();
}

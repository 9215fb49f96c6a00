namespace DeepL.ViewModels.HiddenMenu.Display;

/// <summary>The hidden menu's overlay that outlines the focused element of another application.</summary>
public interface IDisplayFocusedExternalElementView
{
    bool IsVisible { get; }

    void Show();

    void Hide();
}

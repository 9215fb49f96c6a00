namespace DeepL.ViewModels.Ocr;

/// <summary>Listens to the screen-capture shortcut; the main window's context holds it so that it lives with the window.</summary>
public interface IScreenCaptureShortcutListener
{
}

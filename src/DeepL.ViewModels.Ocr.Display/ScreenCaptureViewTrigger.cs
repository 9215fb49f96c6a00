namespace DeepL.ViewModels.Ocr.Display;

// Where the screen capture was started from.
public enum ScreenCaptureViewTrigger
{
    Shortcut,
    ButtonClick,
    TextExtractionSuggestion,
    TrayIcon,
}

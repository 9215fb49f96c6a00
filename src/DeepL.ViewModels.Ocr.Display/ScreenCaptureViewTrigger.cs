namespace DeepL.ViewModels.Ocr.Display;

// Where the screen capture was started from.
public enum ScreenCaptureViewTrigger
{
    Shortcut,
    Translator,
    ButtonClick,
    TextExtractionSuggestion,
    TrayIcon,
}

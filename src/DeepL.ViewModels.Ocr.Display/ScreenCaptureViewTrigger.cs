namespace DeepL.ViewModels.Ocr.Display;

public enum ScreenCaptureViewTrigger
{
    ButtonClick,
    TextExtractionSuggestion,
}

namespace DeepL.ViewModels.Ocr;

public enum ScreenCaptureResultCase
{
    Cancelled,
    Success,
}

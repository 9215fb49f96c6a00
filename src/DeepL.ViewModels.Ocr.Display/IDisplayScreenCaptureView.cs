using System.Globalization;

namespace DeepL.ViewModels.Ocr.Display;

// The screen-capture overlay: the user selects a screen region, its text is detected.
public interface IDisplayScreenCaptureView
{
    // Shows the overlay (detecting in the given languages, none: the preferred ones) and returns its result once it closed;
    // null when it could not be shown.
    Task<ScreenCaptureResult?> ShowAsync(ScreenCaptureViewTrigger trigger, IEnumerable<CultureInfo> detectionLanguages);

    // A successful result's text is translated in the main window's Translator page.
    void ShowResultInMainWindow(ScreenCaptureResult? result);
}

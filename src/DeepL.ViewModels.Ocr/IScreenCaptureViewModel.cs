using System.Globalization;

namespace DeepL.ViewModels.Ocr;

// The state of one screen-capture overlay.
public interface IScreenCaptureViewModel
{
    // Set by the overlay when it closes: cancelled, or the detected text
    ScreenCaptureResult? Result { get; set; }

    IEnumerable<CultureInfo> SeletedOcrLanguages { get; }

    void PublishViewOpenedStatistic();

    void SendScreenCaptureStartedStatistic(int imageWidth, int imageHeight);

    void SendScreenCaptureSuccessfulStatistic();
}

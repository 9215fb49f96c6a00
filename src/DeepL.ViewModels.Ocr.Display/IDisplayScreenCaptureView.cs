using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace DeepL.ViewModels.Ocr.Display;

public interface IDisplayScreenCaptureView
{
    Task<ScreenCaptureResult?> ShowAsync(ScreenCaptureViewTrigger trigger, IEnumerable<CultureInfo> languages);

    void ShowResultInMainWindow(ScreenCaptureResult? screenCaptureResult);
}

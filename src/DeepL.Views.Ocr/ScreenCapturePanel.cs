using System.Windows.Controls;

namespace DeepL.Views.Ocr;

// The panel shown on the capture overlay while the user selects a region.
internal sealed class ScreenCapturePanel : ContentControl;

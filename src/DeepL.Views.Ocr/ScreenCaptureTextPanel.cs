using System.Windows.Controls;

namespace DeepL.Views.Ocr;

// The panel of the capture overlay that shows a message (processing, error).
internal sealed class ScreenCaptureTextPanel : ContentControl
{
    public string Text
    {
        get => Content as string ?? string.Empty;
        set => Content = value;
    }
}

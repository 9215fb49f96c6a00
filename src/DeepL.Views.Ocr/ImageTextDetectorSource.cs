using System.Drawing;

namespace DeepL.Views.Ocr;

// An image in memory to find text in (a screen region, or a loaded image file).
internal sealed class ImageTextDetectorSource
{
    public Image Image { get; }

    public ImageTextDetectorSource(Image image)
    {
        Image = image;
    }
}

using DeepL.Utilities.DI;

namespace DeepL.ViewModels.Ocr;

// The image files the OCR reads (what System.Drawing loads).
internal sealed class SupportedImageFileExtensions : ISupportedImageFileExtensions, IContainerInstance
{
    public IReadOnlyCollection<string> SupportedFileExtensions { get; } = [".png", ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff"];
}

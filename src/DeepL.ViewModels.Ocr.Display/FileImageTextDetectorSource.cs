namespace DeepL.ViewModels.Ocr.Display;

// An image file to find text in.
public sealed record FileImageTextDetectorSource(string Filename);

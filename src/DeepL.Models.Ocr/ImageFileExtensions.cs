namespace DeepL.Models.Ocr;

public static class ImageFileExtensions
{
    // The file's extension with its dot, in lower case (".png"); empty when it has none.
    public static string GetExtension(string filePath) => Path.GetExtension(filePath).ToLowerInvariant();
}

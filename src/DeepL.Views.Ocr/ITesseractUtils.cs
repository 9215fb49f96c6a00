/*
 * Exposes where Tesseract language data lives, the environment override name and the default
 * folder name.
 */
using DeepL.Utilities.DI;
using DeepL.Utilities.Environment;
using DeepL.Utilities.Logging;

namespace DeepL.Views.Ocr;

internal interface ITesseractUtils
{
    string? DataFolderPath { get; }

    string DataFolderPathEnvironmentVariable { get; }
    
    string DataFolderName { get; }
}

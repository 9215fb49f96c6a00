/*
 * Gives the image file extensions the OCR features support.
 */
using System.Collections.Generic;

namespace DeepL.ViewModels.Ocr;

public interface ISupportedImageFileExtensions
{
    IReadOnlyCollection<string> SupportedFileExtensions { get; }
}

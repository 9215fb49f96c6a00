/*
 * Gives the OCR languages; the set can be empty.
 */
using System.Collections.Generic;
using System.Globalization;

namespace DeepL.ViewModels.Ocr;

public interface ISupportedOcrLanguages
{
    IEnumerable<CultureInfo> SupportedLanguages { get; }
}

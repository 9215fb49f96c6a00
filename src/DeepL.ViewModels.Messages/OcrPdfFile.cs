/*
 * A message holding one PDF file path, stored exactly as passed.
 */
using DeepL.Models.Messages;

namespace DeepL.ViewModels.Messages;

public class OcrPdfFile : Message
{
    public string PdfFile { get; }
    
    public OcrPdfFile(string file) => PdfFile = file;
}

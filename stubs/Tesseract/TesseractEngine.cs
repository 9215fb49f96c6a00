// Stand-in for Tesseract (not served). NOT an OCR engine: Process returns a page with no text and a mean
// confidence of 0 for every image, so the OCR code runs and recognises nothing.
using System;
using System.Drawing;

namespace Tesseract;

public sealed class TesseractEngine : IDisposable
{
    public TesseractEngine(string dataPath, string language, EngineMode engineMode)
    {
    }

    public Page Process(Bitmap image) => new();

    public void Dispose()
    {
    }
}

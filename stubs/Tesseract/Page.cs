// Stand-in for Tesseract (not served). NOT OCR output: the result of TesseractEngine.Process is always a page
// with no text and a mean confidence of 0.
using System;

namespace Tesseract;

public sealed class Page : IDisposable
{
    internal Page()
    {
    }

    public bool IsDisposed { get; private set; }

    public float GetMeanConfidence() => 0f;

    public ResultIterator GetIterator() => new();

    public void Dispose()
    {
        IsDisposed = true;
    }
}

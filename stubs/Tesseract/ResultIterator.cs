// Stand-in for Tesseract (not served; no OCR is done): walks the layout of a page that holds no text, so it
// gives empty text, stands at the end of every level and cannot move on.
using System;

namespace Tesseract;

public sealed class ResultIterator : IDisposable
{
    internal ResultIterator()
    {
    }

    public void Begin()
    {
    }

    public string GetText(PageIteratorLevel level) => string.Empty;

    public bool IsAtFinalOf(PageIteratorLevel level, PageIteratorLevel element) => true;

    public bool Next(PageIteratorLevel level, PageIteratorLevel element) => false;

    public bool Next(PageIteratorLevel level) => false;

    public void Dispose()
    {
    }
}

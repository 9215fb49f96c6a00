// Stand-in for Tesseract (not served; no OCR is done): the levels of a recognised page's layout.
namespace Tesseract;

public enum PageIteratorLevel
{
    Block,
    Para,
    TextLine,
    Word
}

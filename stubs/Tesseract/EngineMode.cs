// Stand-in for Tesseract (not served; no OCR is done): the engine mode passed to TesseractEngine.
namespace Tesseract;

public enum EngineMode
{
    Default
}

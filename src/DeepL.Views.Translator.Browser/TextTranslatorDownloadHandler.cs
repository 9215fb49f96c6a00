using DeepL.Utilities.DI;
using DeepL.Views.Browser.Download;

namespace DeepL.Views.Translator.Browser;

public interface ITextTranslatorDownloadHandler : IDeepLDownloadHandler;

// Files the translator page hands out (e.g. exported glossaries) are saved where the user chooses.
internal sealed class TextTranslatorDownloadHandler : AbstractDownloadHandler, ITextTranslatorDownloadHandler, IContainerInstance;

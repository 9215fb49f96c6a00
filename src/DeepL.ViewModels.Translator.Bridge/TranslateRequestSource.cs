namespace DeepL.ViewModels.Translator.Bridge;

public enum TranslateRequestSource
{
	Unspecified,
	Shortcut,
	PdfText,
	ScreenCapture,
	QuickTranslate,
	ImageTranslation,
	Write,
	BrowserExtension,
	FromAssistantNonSpecialized,
	OpenedInTranslateSent,

	// revision skew: the names the shortcut observer and the image text extractor use
	ShortcutMainWindow = Shortcut,
	Ocr = ImageTranslation
}

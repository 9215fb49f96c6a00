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
}

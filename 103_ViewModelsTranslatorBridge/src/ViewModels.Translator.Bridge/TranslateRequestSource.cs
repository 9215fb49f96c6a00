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
	// revision skew: TranslatorShortcutObserver names the shortcut opening the main window ShortcutMainWindow
	ShortcutMainWindow = Shortcut
}

using DeepL.ViewModels.Browser;

namespace DeepL.ViewModels.Translator.Bridge;

public interface ITextTranslatorViewModel : IBrowserViewModel
{
	/// <summary>
	/// A <see cref="System.Reactive.Unit" /> is emitted when the source text area should be focused.
	/// </summary>
	System.IObservable<System.Reactive.Unit> ObserveFocusOnSourceTextRequest { get; }

	/// <summary>
	/// A <see cref="System.Reactive.Unit" /> is emitted when the shortcut is called while the source text area is empty.
	/// </summary>
	System.IObservable<System.Reactive.Unit> ObserveShortcutCalledWithEmptyTextSignals { get; }

	/// <summary>
	/// Signals that the user interacted with the app,
	/// otherwise we would only receive signals when text focus changes.
	/// </summary>
	void SignalActivity();

	void FocusOnSourceText();

	void SignalShortcutCalledWithEmptyText();

	/// <summary>
	/// Carries the original transformation request alongside the translator request and the source
	/// that triggered the translation.
	/// </summary>
	void Translate(
		DeepL.Models.Translator.TextTranslatorRequest request,
		TranslateRequestSource source,
		DeepL.Models.Browser.ITextTransformationRequest originalTextTransformationRequest
	);
}

/*
 * Defines the contract between view models and an embedded text translator: observable streams
 * carry events raised by the translator (insert requests, source and target text changes, requests
 * to open text in Write), while awaitable methods read or change its text, languages, formality,
 * glossary, history and persisted state. It adds these to the members of IAppBridge and
 * IJavascriptBridge. Every operation is asynchronous, so callers must await a result before
 * relying on the translator having applied it. TextTranslatorStoreState is the type exchanged when
 * persisted translator state is read or written.
 */
using DeepL.ViewModels.Browser;

namespace DeepL.ViewModels.Translator.Bridge;

public interface ITextTranslatorBridge : IAppBridge, IJavascriptBridge
{
	System.IObservable<DeepL.Models.Browser.TransformedTextInfo> ObserveInsertRequest { get; }

	System.IObservable<string> ObserveSourceTextChanges { get; }

	System.IObservable<string> ObserveTargetTextChanges { get; }

	System.IObservable<DeepL.Models.Write.RewriteRequest> ObserveOpenInWriteRequest { get; }

	bool IsTranslating { get; }

	System.Threading.Tasks.Task<string> GetTargetTextAsync();

	/// <summary>
	/// Only text is required; formatted content defaults to null, the source to Unspecified and the
	/// app name to null. Because ShortcutMainWindow and Ocr alias Shortcut and ImageTranslation,
	/// passing either alias yields the same source value.
	/// </summary>
	System.Threading.Tasks.Task TranslateAsync(
		string text,
		System.Collections.Generic.IDictionary<string, object>? formattedText = null,
		TranslateRequestSource source = TranslateRequestSource.Unspecified,
		string? sourceAppName = null
	);

	System.Threading.Tasks.Task SignalShortcutCalledWithEmptyTextAsync();

	System.Threading.Tasks.Task<string> GetSourceTextAsync();

	System.Threading.Tasks.Task SetSourceTextAsync(string sourceText);

	System.Threading.Tasks.Task ClearSourceTextAsync();

	System.Threading.Tasks.Task<System.Globalization.CultureInfo> GetSourceLanguageAsync();

	System.Threading.Tasks.Task SetSourceLanguageAsync(System.Globalization.CultureInfo culture);

	System.Threading.Tasks.Task<System.Globalization.CultureInfo> GetTargetLanguageAsync();

	System.Threading.Tasks.Task SetTargetLanguageAsync(System.Globalization.CultureInfo culture);

	System.Threading.Tasks.Task SetFormalityModeAsync(DeepL.Models.Translator.FormalityMode formalityMode);

	System.Threading.Tasks.Task<DeepL.Models.Translator.FormalityMode> GetFormalityModeAsync();

	System.Threading.Tasks.Task SetGlossaryAsync(System.Guid glossaryId);

	System.Threading.Tasks.Task<System.Guid> GetGlossaryAsync();

	System.Threading.Tasks.Task SetGlossaryEnabledAsync(bool isGlossaryEnabled);

	/// <summary>
	/// Unlike the setter, this returns a nullable bool, so callers must handle null as a third
	/// outcome besides true and false.
	/// </summary>
	System.Threading.Tasks.Task<bool?> IsGlossaryEnabledAsync();

	System.Threading.Tasks.Task ApplyTranslatorStateAsync(
		DeepL.Models.Translator.TranslatorState translatorState
	);

	System.Threading.Tasks.Task LoadTranslationAsync(DeepL.Models.Translator.HistoryItem historyItem);


	System.Threading.Tasks.Task LoadHistoryItemAsync(DeepL.Models.Translator.HistoryItem historyItem);

	System.Threading.Tasks.Task IsHistoryActivatedChangedAsync(
		DeepL.Models.TranslationHistory.TranslationHistoryUserConsentState translationHistoryConsentState
	);

	/// <summary>
	/// Recent languages come back as immutable lists of CultureInfo, the same type the language
	/// setters take.
	/// </summary>
	System.Threading.Tasks.Task<System.Collections.Immutable.IImmutableList<System.Globalization.CultureInfo>> GetLastUsedSourceLanguagesAsync();

	System.Threading.Tasks.Task<System.Collections.Immutable.IImmutableList<System.Globalization.CultureInfo>> GetLastUsedTargetLanguagesAsync();

	/// <summary>
	///    Get the persistence information from the translator state in JavaScript.
	/// </summary>
	System.Threading.Tasks.Task<TextTranslatorStoreState> GetTranslatorStateAsync();

	/// <summary>
	///    Set the persistence information in the translator state in JavaScript.
	///    Typically used when re-opening a translation from the history.
	/// </summary>
	System.Threading.Tasks.Task SetTranslatorStateAsync(TextTranslatorStoreState state);

	System.Threading.Tasks.Task SaveStateFromTranslatorAsync();
}

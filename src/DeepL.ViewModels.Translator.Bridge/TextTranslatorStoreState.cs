using Newtonsoft.Json;
using DeepL.ViewModels.Browser;

namespace DeepL.ViewModels.Translator.Bridge;

/// <summary>
///    Used to store and retrieve the persistence information in the translator state.
///    <para />
///    The payload serializes to the following format:
///    <code>
///       {
///          "sourceChains": [["Hello", "World"]],
///          "targetChains": [["Hallo", "Welt"]],
///          "sourceLangcode": "en",
///          "targetLangcode": "de",
///          "version": 1
///       }
///    </code>
/// </summary>
public record TextTranslatorStoreState
{
	/// <summary>
	///    The data as an <see cref="System.Dynamic.ExpandoObject" /> that can be serialized to JSON.
	/// </summary>
	[JsonProperty(propertyName: "serializedTranslatorState")]
	public System.Dynamic.ExpandoObject Payload => CreatePayload();

	/// <summary>
	///    The chosen source language. Empty if not set.
	/// </summary>
	[JsonProperty(propertyName: "srcLang")]
	public string SourceLanguage { get; init; } = string.Empty;

	/// <summary>
	///    The source text entered into the left text area. Empty if not set.
	/// </summary>
	[JsonProperty(propertyName: "srcText")]
	public string SourceText { get; init; } = string.Empty;

	/// <summary>
	///    The selected target language. Empty if not set.
	/// </summary>
	[JsonProperty(propertyName: "targetLang")]
	public string TargetLanguage { get; init; } = string.Empty;

	/// <summary>
	///    The translated target text in the right text area. Empty if not set.
	/// </summary>
	[JsonProperty(propertyName: "targetText")]
	public string TargetText { get; init; } = string.Empty;

	/// <summary>
	/// Rebuilt on every read of Payload, so it reflects the current property values. Each non-blank
	/// text becomes a single chain holding one element.
	/// </summary>
	private System.Dynamic.ExpandoObject CreatePayload()
	{
		// Empty or whitespace-only text yields an empty array rather than a chain with an empty
		// string. For example, "Hello" gives [["Hello"]] and "  " gives [].
		string[][] sourceChains = !string.IsNullOrWhiteSpace(value: SourceText)
			? new[] { new[] { SourceText } }
			: System.Array.Empty<string[]>();

		// Follows the same blank-text rule as the source side.
		string[][] targetChains = !string.IsNullOrWhiteSpace(value: TargetText)
			? new[] { new[] { TargetText } }
			: System.Array.Empty<string[]>();

		dynamic payload = new System.Dynamic.ExpandoObject();
		payload.sourceChains = sourceChains;
		payload.targetChains = targetChains;
		// Language codes are passed through unchanged, so an unset language serializes as an empty
		// string.
		payload.sourceLangcode = SourceLanguage;
		payload.targetLangcode = TargetLanguage;
		payload.version = 1;

		return payload;
	}
}

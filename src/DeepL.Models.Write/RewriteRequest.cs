using System.Globalization;

namespace DeepL.Models.Write;

/// <summary>
/// Represents a request for rewriting text with specific parameters.
/// </summary>
/// <param name="SourceText">The original text to be rewritten.</param>
/// <param name="SourceLanguage">The language of the source text.</param>
/// <param name="SourceLanguageVariant">The language variant of the source text.</param>
/// <param name="WriteStyleName">The desired writing style for the rewritten text.</param>
/// <param name="SourceAppName">The name of the application from which the request originates.</param>
/// <param name="ClipboardFormattedTexts">Optional formatted texts from the clipboard.</param>
public record RewriteRequest(string SourceText, CultureInfo SourceLanguage, CultureInfo SourceLanguageVariant, string WriteStyleName, string SourceAppName, IDictionary<string, object>? ClipboardFormattedTexts = null);

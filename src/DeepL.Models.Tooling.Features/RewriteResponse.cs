using System.Globalization;

namespace DeepL.Models.Tooling.Features;

/// <summary>
/// As a record, two responses are equal when all three values are equal.
/// </summary>
public sealed record RewriteResponse(CultureInfo DetectedLanguage, string SourceText, string RewrittenText);

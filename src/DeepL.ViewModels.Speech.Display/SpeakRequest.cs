/*
 * Immutable request holding the text to speak, its language and a rate.
 */
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace DeepL.ViewModels.Speech.Display;

[ExcludeFromCodeCoverage]
public sealed record SpeakRequest(
    string Text,
    CultureInfo Language,
    int Rate);

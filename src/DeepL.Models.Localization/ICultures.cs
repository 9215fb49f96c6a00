using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace DeepL.Models.Localization;

/// <summary>The languages the app supports and their names in the current UI language.</summary>
public interface ICultures
{
    CultureInfo[] SupportedTargetLanguages { get; }

    CultureInfo[] SupportedAudioSourceLanguages { get; }

    CultureInfo[] SupportedAudioTranslationTargetLanguages { get; }

    CultureInfo[] FormalitySupportedLanguages { get; }

    /// <summary>Source language → target languages for which formality is not offered.</summary>
    IDictionary<CultureInfo, CultureInfo[]> FormalityUnsupportedLanguagePairs { get; }

    /// <summary>Resolves a language code (e.g. "de", "en-US"); throws <see cref="UnsupportedLanguageCodeException"/> if it can't.</summary>
    CultureInfo ResolveLanguageCode(string languageCode);

    bool TryResolveLanguageCode(string languageCode, [NotNullWhen(true)] out CultureInfo? result);

    /// <summary>The language's name in the current UI language, or its .NET display name.</summary>
    string GetLocalizedLanguageName(CultureInfo language);

    /// <summary>"just now", "5 minutes ago", ... or the date once more than four weeks have passed.</summary>
    string GetHumanReadableElapsedTimeText(TimeSpan elapsedTime, DateTimeOffset timestamp);
}

using System.Globalization;

namespace DeepL.Models.Tooling.Features;

// The text is already in the target language; Language is the detected language when it is known.
public sealed class SameSourceAndTargetLanguageException : ToolingException
{
    public SameSourceAndTargetLanguageException() : base("Source and target language are the same.")
    {
    }

    public SameSourceAndTargetLanguageException(CultureInfo language)
        : base($"Source and target language are the same: {language.Name}.")
    {
        Language = language;
    }

    public CultureInfo? Language { get; }
}

namespace DeepL.Models.Tooling;

// The service cannot rewrite text in the detected language.
public sealed class WriteLanguageNotSupportedException()
    : ToolingException("The language of the text is not supported for writing.");

namespace DeepL.Models.Tooling;

// The language of the text could not be detected (Quick Write shows it as a language it does not support).
public sealed class UnknownDetectedLanguageException()
    : ToolingException("The language of the text could not be detected.");

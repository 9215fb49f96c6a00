namespace DeepL.Models.ImageTranslation;

/// <summary>
/// Formality options for DeepL image translation.
/// </summary>
public enum ImageTranslationFormality
{
    /// <summary>
    /// No formality is applied. Server uses its default behavior.
    /// </summary>
    Unspecified,

    /// <summary>
    /// Formal tone.
    /// </summary>
    Formal,

    /// <summary>
    /// Informal tone.
    /// </summary>
    Informal,

    /// <summary>
    /// Formality type is automatically chosen by the server.
    /// </summary>
    Automatic,
}

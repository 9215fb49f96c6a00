/*
 * Turns a dynamic speech request into a typed record and back, copying language code, speed and
 * text only when the dynamic object has that property and leaving each missing one null.
 */
using DeepL.Utilities;

namespace DeepL.ViewModels.Browser.Dto;

/// <summary>
/// Represents a speech request with language, text and possible additional properties
/// </summary>
internal record SpeakRequestDto
{
    public string Language { get; init; }
    public string Text { get; init; }
    public int? Speed { get; init; }

    public static SpeakRequestDto OfDynamic(dynamic request)
    {
        return new SpeakRequestDto
        {
            Language = Dynamics.IsPropertyExist(request, "languageCode") ? request.languageCode : null,
            Speed = Dynamics.IsPropertyExist(request, "speed") ? request.speed : null,
            Text = Dynamics.IsPropertyExist(request, "text") ? request.text : null
        };
    }

    /// <summary>
    /// Members are named Language, Speed and Text rather than the languageCode, speed and text keys
    /// that OfDynamic reads.
    /// </summary>
    public object ToDynamic() => new
    {
        Language,
        Speed,
        Text
    };
}

/*
 * Timed batch of translated pieces; the translation builder stores them joined into one part keyed
 * by StartTime.
 */
namespace DeepL.Models.Voice.Builders;

public sealed class VoiceTranslationChunkEvent
{
    public bool   IsTentative   { get; init; }
    public bool   IsConcluded   { get; init; }
    public TimeSpan StartTime      { get; init; }
    public TimeSpan EndTime        { get; init; }
    public VoiceTranslationChunk[] TranslationChunks { get; init; } = [];
}

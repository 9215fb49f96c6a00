/*
 * Timed batch of transcribed chunks; the transcription builder drops overlapping tentative parts,
 * then stores each chunk separately.
 */
namespace DeepL.Models.Voice.Builders;

public sealed class VoiceTranscriptionChunkEvent
{
    public bool   IsTentative   { get; init; }
    public bool   IsConcluded   { get; init; }
    public TimeSpan StartTime      { get; init; }
    public TimeSpan EndTime        { get; init; }
    public VoiceTranscriptionChunk[] TranscriptionChunks { get; init; } = [];
}

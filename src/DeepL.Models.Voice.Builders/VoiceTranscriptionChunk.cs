namespace DeepL.Models.Voice.Builders;

/// <summary>
/// Represents a single transcription chunk from the server.
/// </summary>
public sealed record VoiceTranscriptionChunk(string Text, TimeSpan StartTime, TimeSpan EndTime);

/*
 * Timed text span that the builders store, keyed by its StartTime.
 */
namespace DeepL.Models.Voice.Builders;

public sealed record VoiceTextPart(TimeSpan StartTime, TimeSpan EndTime, string Text, bool IsTentative);

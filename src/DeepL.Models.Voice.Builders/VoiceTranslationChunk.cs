/*
 * One translated text piece; an event's pieces are joined with spaces.
 */
namespace DeepL.Models.Voice.Builders;

public sealed record VoiceTranslationChunk(string Text);

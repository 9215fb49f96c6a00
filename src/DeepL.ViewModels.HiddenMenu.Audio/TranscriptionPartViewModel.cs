/*
 * Immutable record that carries one transcription segment's text and its concluded flag.
 */
namespace DeepL.ViewModels.HiddenMenu.Audio;

internal sealed record TranscriptionPartViewModel(string Text, bool IsConcluded) : ITranscriptionPartViewModel;

/*
 * Immutable record that carries one translation segment's text and its concluded flag.
 */
namespace DeepL.ViewModels.HiddenMenu.Audio;

internal sealed record TranslationPartViewModel(string Text, bool IsConcluded) : ITranslationPartViewModel;

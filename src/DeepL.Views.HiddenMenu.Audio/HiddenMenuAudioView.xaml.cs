/*
 * Shows live transcription and translation text from the view model in two text blocks. Both
 * streams are moved onto the main scheduler before they touch the UI, and each update redraws its
 * block from scratch, with concluded parts in normal type and parts still pending in italics.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Documents;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.HiddenMenu.Audio;

namespace DeepL.Views.HiddenMenu.Audio;

public partial class HiddenMenuAudioView
{
    public HiddenMenuAudioView(IHiddenMenuAudioViewModel viewModel, IHaveMainScheduler haveMainScheduler)
    {
        InitializeComponent();
        DataContext = viewModel;

        viewModel.ObserveTranscription
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(transcriptionParts =>
            {
                // Clearing first means the block shows only the parts from the latest emission
                // rather than adding to earlier ones.
                TranscriptionTextBlock.Inlines.Clear();
                // Each part becomes one Run with a trailing space so parts don't run together.
                TranscriptionTextBlock.Inlines.AddRange(transcriptionParts
                    .Select(part => new Run
                    {
                        Text = part.Text + " ",
                        FontStyle = part.IsConcluded ? FontStyles.Normal : FontStyles.Italic
                    }));
            });

        viewModel.ObserveTranslation
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(translationParts =>
            {
                // Same redraw as the transcription block: clear, then add one spaced Run per part.
                TranslationTextBlock.Inlines.Clear();
                TranslationTextBlock.Inlines.AddRange(translationParts
                    .Select(part => new Run
                    {
                        Text = part.Text + " ",
                        FontStyle = part.IsConcluded ? FontStyles.Normal : FontStyles.Italic
                    }));
            });
    }
}

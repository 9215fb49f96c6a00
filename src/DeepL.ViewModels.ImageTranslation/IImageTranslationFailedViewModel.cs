/*
 * Contract for the window shown after an image translation fails, with close, screen-capture and
 * how-it-works commands and a stream of close signals.
 */
using System.Reactive;
using System.Windows.Input;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.ImageTranslation;

public interface IImageTranslationFailedViewModel
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }
    System.IObservable<Unit> ObserveCloseSignals { get; }
    ICommand CloseWindowCommand { get; }
    ICommand CaptureTextOnScreenCommand { get; }
    ICommand ShowHowItWorksCommand { get; }
}

/*
 * Backs the window shown when image text extraction fails. Each command first emits a close signal
 * for the window to observe. The capture command then runs a screen capture and shows its result
 * in the main window, and the help command opens the features modal on the image text extraction
 * page.
 */
#nullable enable
using System.Collections.Generic;
using System.Globalization;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;

using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Ocr.Display;

using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.ImageTranslation;

[DependencyRegistration(Lifetime.Scoped)]
[RegisterInterface(typeof(IImageTranslationFailedViewModel))]
internal class ImageTranslationFailedViewModel : IImageTranslationFailedViewModel
{
    /// <summary>
    /// Emits one Unit per close request. Outside code can only observe it through
    /// ObserveCloseSignals.
    /// </summary>
    private readonly Subject<Unit> closeSignals = new();
    public ICurrentTextsViewModel CurrentTextsViewModel { get; }
    public IObservable<Unit> ObserveCloseSignals => closeSignals.AsObservable();
    public ICommand CloseWindowCommand { get; }
    public ICommand CaptureTextOnScreenCommand { get; }
    public ICommand ShowHowItWorksCommand { get; }

    public ImageTranslationFailedViewModel(
        ICurrentTextsViewModel currentTextsViewModel,
        IDisplayFeaturesModalView displayFeaturesModalView,
        IDisplayScreenCaptureView displayScreenCaptureView
    )
    {
        CurrentTextsViewModel = currentTextsViewModel;
        CloseWindowCommand = new SimpleCommand(() => closeSignals.OnNextUnit());
        CaptureTextOnScreenCommand = new SimpleAsyncCommand(async () =>
        {
            closeSignals.OnNextUnit();
            // Starts the capture with an empty language list, triggered as a text extraction
            // suggestion. The capture result is then passed on to the main window.
            var screenCaptureResult = await displayScreenCaptureView.ShowAsync(ScreenCaptureViewTrigger.TextExtractionSuggestion, new List<CultureInfo>());
            displayScreenCaptureView.ShowResultInMainWindow(screenCaptureResult);
        });
        ShowHowItWorksCommand = new SimpleCommand(() =>
        {
            closeSignals.OnNextUnit();
            displayFeaturesModalView.Show(FeaturesModalOpenedFrom.ExtractTextFromImage, FeaturesModalPageIdentifier.ExtractTextFromImage);
        });
    }
}

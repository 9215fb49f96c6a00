/*
 * Shows a modal notice that speech is not available for a language. A view model is built from the
 * culture and passed to the window factory. The window is parented to the currently active main
 * window before it is shown.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using DeepL.Utilities.DI;
using DeepL.ViewModels;
using DeepL.ViewModels.Speech;
using DeepL.ViewModels.Speech.Display;
using DeepL.Views.Helper;

namespace DeepL.Views.Speech;

sealed class DisplaySpeechNotAvailableView : IDisplaySpeechNotAvailableView, IContainerInstance
{
    readonly Func<CultureInfo, ISpeechNotAvailableViewModel> viewModelFactory;
    readonly Func<ISpeechNotAvailableViewModel, SpeechNotAvailableWindow> viewFactory;
    readonly ICurrentActiveWindow currentActiveWindow;
    public DisplaySpeechNotAvailableView(Func<CultureInfo, ISpeechNotAvailableViewModel> viewModelFactory,
        Func<ISpeechNotAvailableViewModel, SpeechNotAvailableWindow> viewFactory, ICurrentActiveWindow currentActiveWindow)
    {
        this.viewModelFactory = viewModelFactory;
        this.viewFactory = viewFactory;
        this.currentActiveWindow = currentActiveWindow;
    }

    /// <summary>
    /// Returns only after the user closes the window, and nothing is reported back to the caller.
    /// </summary>
    public void Show(CultureInfo language)
    {
        var viewModel = viewModelFactory(language);
        var window = viewFactory(viewModel);
        window.Owner = currentActiveWindow.GetCurrentActiveMainWindow();
        window.ShowDialog();
    }
}

/*
 * Opens the speech install dialog. A view model is built for the requested language and mode and
 * handed to the window factory. The resulting window is then shown modally over the currently
 * active main window.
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

sealed class DisplaySpeechInstallView : IDisplaySpeechInstallView, IContainerInstance
{
    readonly Func<CultureInfo, SpeechInstallViewMode, ISpeechInstallViewModel> viewModelFactory;
    readonly Func<ISpeechInstallViewModel, SpeechInstallWindow> viewFactory;
    readonly ICurrentActiveWindow currentActiveWindow;
    public DisplaySpeechInstallView(Func<CultureInfo, SpeechInstallViewMode, ISpeechInstallViewModel> viewModelFactory,
        Func<ISpeechInstallViewModel, SpeechInstallWindow> viewFactory, ICurrentActiveWindow currentActiveWindow)
    {
        this.viewModelFactory = viewModelFactory;
        this.viewFactory = viewFactory;
        this.currentActiveWindow = currentActiveWindow;
    }
    
    /// <summary>
    /// Returns only after the dialog closes, because ShowDialog runs its own message loop. Owner is
    /// set first so the dialog stays tied to, and above, the main window.
    /// </summary>
    public void Show(CultureInfo language, SpeechInstallViewMode installViewMode)
    {
        var installViewModel = viewModelFactory(language, installViewMode);
        var window = viewFactory(installViewModel);
        window.Owner = currentActiveWindow.GetCurrentActiveMainWindow();
        window.ShowDialog();
    }
}

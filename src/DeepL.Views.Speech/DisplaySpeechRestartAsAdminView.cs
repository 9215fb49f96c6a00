/*
 * Asks the user, in a modal dialog, whether to restart with administrator rights, and turns the
 * view model's answer into a result for the caller. The view model is created from the language
 * and wrapped in a window. That window is shown over the active main window, and the view model is
 * read once the dialog closes.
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

sealed class DisplaySpeechRestartAsAdminView : IDisplaySpeechRestartAsAdminView, IContainerInstance
{
    readonly Func<CultureInfo, ISpeechRestartAsAdminViewModel> viewModelFactory;
    readonly Func<ISpeechRestartAsAdminViewModel, SpeechRestartAsAdminWindow> viewFactory;
    readonly ICurrentActiveWindow currentActiveWindow;
    public DisplaySpeechRestartAsAdminView(Func<CultureInfo, ISpeechRestartAsAdminViewModel> viewModelFactory,
        Func<ISpeechRestartAsAdminViewModel, SpeechRestartAsAdminWindow> viewFactory, ICurrentActiveWindow currentActiveWindow)
    {
        this.viewModelFactory = viewModelFactory;
        this.viewFactory = viewFactory;
        this.currentActiveWindow = currentActiveWindow;
    }
    
    public SpeechRestartAsAdminResponse Show(CultureInfo language)
    {
        var restartAsAdminViewModel = viewModelFactory(language);
        var window = viewFactory(restartAsAdminViewModel);
        window.Owner = currentActiveWindow.GetCurrentActiveMainWindow();
        window.ShowDialog();
        // Read only after ShowDialog returns. Any response other than WillBeRestarted, including
        // one that was never set, is reported as Cancelled.
        return restartAsAdminViewModel.Response == SpeechRestartAsAdminResponseViewModel.WillBeRestarted
            ? SpeechRestartAsAdminResponse.WillBeRestarted
            : SpeechRestartAsAdminResponse.Cancelled;
    }
}

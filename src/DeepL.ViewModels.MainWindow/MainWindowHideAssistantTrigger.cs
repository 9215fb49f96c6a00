/*
 * Hides the assistant view each time the main window reports that it became active. Deactivation
 * notifications are ignored.
 */
using DeepL.ViewModels.MainWindow.Display;
using System;
using DeepL.ViewModels.Assistant.Display;
using System.Reactive.Linq;

namespace DeepL.ViewModels.MainWindow;

internal sealed class MainWindowHideAssistantTrigger : IDisposable
{
    public MainWindowHideAssistantTrigger(IMainWindowActivationObserver mainWindowActivationObserver, IDisplayAssistantView displayAssistantView)
    {
        disposable = mainWindowActivationObserver.ObserveMainWindowActivation
                                                 .Where(isActivated => isActivated)
                                                 .Subscribe(_ =>
                                                            {
                                                                displayAssistantView.Hide();
                                                            }
                                                           );
    }
    public void Dispose()
    {
        disposable.Dispose();
    }

    /// <summary>
    /// This single subscription is released by Dispose, after which activation no longer hides the
    /// assistant.
    /// </summary>
    private readonly IDisposable disposable;
}

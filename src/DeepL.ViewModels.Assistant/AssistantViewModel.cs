/*
 * View model for one assistant chip. Its window position is fixed from the DisplayAssistantInfo at
 * construction. It manages the deactivate button and its popup, and publishes close requests
 * through ObserveCloseSignals.
 */
using System.Windows.Input;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Assistant.Display;
using DeepL.ViewModels.Assistant.Popup;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Notifications;
using DeepL.Utilities.DI;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DeepL.Models.Session;

namespace DeepL.ViewModels.Assistant;

internal sealed class AssistantViewModel : ViewModelBase, IAssistantViewModel, IScopeInstance, IDisposable
{
    public IObservable<Unit> ObserveCloseSignals => closeSignals.AsObservable();

    public DisplayAssistantInfo DisplayAssistantInfo { get; }
    public double WindowLeft { get; }
    public double WindowTop { get; }

    private bool isDeactivateButtonVisible;

    public bool IsDeactivateButtonVisible
    {
        get => isDeactivateButtonVisible;
        private set => SetAndRaisePropertyChanged(ref isDeactivateButtonVisible, value);
    }

    private bool isDeactivationPopupOpen;

    /// <summary>
    /// Closing stamps the time. An open request within 150 ms of the last close, such as one 100 ms
    /// later, returns without changing the value or raising PropertyChanged.
    /// </summary>
    public bool IsDeactivationPopupOpen
    {
        get => isDeactivationPopupOpen;
        set
        {
            // Add a cooldown period before allowing the popup to reopen
            if (!value)
            {
                lastPopupCloseTimestamp = DateTimeOffset.Now;
            }

            // Only allow opening after the cooldown period
            if (value &&
                lastPopupCloseTimestamp.HasValue &&
                (DateTimeOffset.Now - lastPopupCloseTimestamp.Value) <= TimeSpan.FromMilliseconds(150))
            {
                return;
            }

            SetAndRaisePropertyChanged(ref isDeactivationPopupOpen, value);
        }
    }

    public ICommand ShowDeactivationPopupCommand { get; }

    private readonly Subject<Unit> closeSignals = new();
    private readonly CompositeDisposable compositeDisposable = new();
    private DateTimeOffset? lastPopupCloseTimestamp;

    public AssistantViewModel(DisplayAssistantInfo displayAssistantInfo, ISessionManager sessionManager)
    {
        DisplayAssistantInfo = displayAssistantInfo;
        WindowLeft = displayAssistantInfo.X;
        WindowTop = displayAssistantInfo.Y;

        closeSignals.DisposeLaterBy(compositeDisposable);
        // Signals the session manager before opening, so the open attempt counts even when the
        // cooldown ignores it.
        ShowDeactivationPopupCommand = new SimpleCommand(() =>
        {
            sessionManager.Signal();
            IsDeactivationPopupOpen = true;
        });
    }

    public void CloseAssistant()
    {
        // A disposed Subject throws on OnNext, so after Dispose a close request is silently
        // dropped.
        if (!closeSignals.IsDisposed)
        {
            closeSignals.OnNextUnit();
        }
    }

    public void ShowDeactivateButton()
    {
        IsDeactivateButtonVisible = true;
    }

    public void HideDeactivateButton()
    {
        // Keeps the button visible while its popup is open, so hiding on hover loss cannot remove
        // the popup's anchor.
        if (!IsDeactivationPopupOpen)
        {
            IsDeactivateButtonVisible = false;
        }
    }

    public void Dispose() => compositeDisposable.Dispose();
}

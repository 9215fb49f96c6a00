/*
 * Contract for the whole wizard: a settable current page with change notification, a close-signal
 * stream, a close command, and Show/Close.
 */
using System.ComponentModel;
using System.Reactive;
using System.Windows.Input;
using MrMeeseeks.ResXToViewModelGenerator;


namespace DeepL.ViewModels.OnboardingWizard.Display;

public interface IOnboardingWizardViewModel : INotifyPropertyChanged
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }

    IOnboardingWizardPageViewModel? CurrentPage { get; set; }

    IObservable<Unit> ObserveCloseSignals { get; }

    ICommand CloseOnboardingCommand { get; }

    void Show();

    void Close();
}

/*
 * Declares the bindable state of a page that moves through OnboardingTranslateShortcutStep values,
 * exposing commands, texts, visibility flags and a nested key-press view model, with
 * INotifyPropertyChanged letting bindings follow changes.
 */
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.OnboardingWizard.Display;
using System.ComponentModel;
using System.Windows.Input;

namespace DeepL.ViewModels.OnboardingWizard.TranslateShortcut;

public interface IOnboardingTranslateShortcutPageViewModel : IOnboardingWizardPageViewModel, INotifyPropertyChanged
{
    OnboardingTranslateShortcutStep CurrentStep { get; }
    ICommand SelectTextCommand { get; }
    ICommand ContinueCommand { get; }
    string InteractiveText { get; }
    string TranslatedText { get; }
    bool IsTranslatePromptTextVisible { get; }
    IOnboardingWizardShortcutPressViewModel ShortcutPressViewModel { get; }
    bool IsTextToTranslateVisible { get; }
    bool IsContinueButtonVisible { get; }
    /// <summary>
    /// The only settable member, so it is the one value a binding can write back; it may be null.
    /// </summary>
    ContextualPopupRequest? ContextualPopupRequest { get; set; }
}

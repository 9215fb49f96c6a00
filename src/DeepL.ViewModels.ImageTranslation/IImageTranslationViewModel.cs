/*
 * Contract for the image translation view. It covers source and target language selection with
 * spoken descriptions, target-language search, and commands for picking an image file, capturing
 * screen text, help, settings and closing a nudge. It also exposes flags for the nudge, the
 * screen-capture shortcut and OCR availability, and reports changes through
 * INotifyPropertyChanged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MainWindow;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.ImageTranslation;

public interface IImageTranslationViewModel : INotifyPropertyChanged
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }
    IShrinkModeViewModel ShrinkModeViewModel { get; }

    string SelectedSourceLanguageSpeechText { get; }
    CultureViewModel? SelectedSourceLanguage { get; set; }
    IEnumerable<CultureViewModel> PossibleSourceLanguages { get; }

    string SelectedTargetLanguageSpeechText { get; }
    ITargetLanguageViewModel? SelectedTargetLanguage { get; set; }
    /// <summary>
    /// Unlike the source languages, this is an ObservableCollection, so the view can follow items
    /// being added and removed.
    /// </summary>
    ObservableCollection<ITargetLanguageViewModel> PossibleTargetLanguages { get; }
    ITargetLanguageSearchViewModel TargetLanguageSearchViewModel { get; }

    ICommand SelectImageFileCommand { get; }
    ICommand CaptureTextOnScreenCommand { get; }
    ICommand ShowHowItWorksCommand { get; }
    ICommand CloseNudgeCommand { get; }
    ICommand ShowSettingsCommand { get; }

    bool IsNudgeShown { get; }
    string ScreenCaptureShortcutText { get; }
    UiString OpenSettingsText { get; }
    bool IsScreenCaptureShortcutActivated { get; }
    bool IsOcrAvailable { get; }
}

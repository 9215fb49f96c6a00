/*
 * Contract for the files and translation page. It has a pair of flags that choose between a
 * selected folder and always asking, plus the folder itself, an invalid marker and commands to
 * pick or open it. It also has the OCR language list with summary texts and a popup, and
 * availability flags for history, OCR, text and document translation.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DeepL.ViewModels.Preferences.FilesAndTranslation;

public interface IFilesAndTranslationPreferencesPageViewModel : IPreferencesPageViewModel
{
    bool   IsSelectedFolder { get; set; }
    bool   IsAlwaysAskFolder { get; set; }
    string SelectedFolder { get; }
    bool   IsSelectedFolderInvalid { get; }
    ICommand   SelectFolderCommand { get; }
    ICommand   OpenSelectedFolderCommand { get; }
    bool   IsTranslationHistoryEnabled { get; }
    ReadOnlyObservableCollection<OcrLanguageSettingViewModel> PossibleOcrLanguages { get; }
    string SelectedOcrLanguagesText { get; }
    string SelectedOcrLanguagesTooltipText { get; }
    ICommand OpenOcrLanguagesPopupCommand { get; }
    bool IsOcrLanguagesPopupOpen { get; set; }
    bool IsOcrAvailable { get; }
    bool IsTextTranslationAvailable { get; }
    bool IsDocumentTranslationAvailable { get; }
}

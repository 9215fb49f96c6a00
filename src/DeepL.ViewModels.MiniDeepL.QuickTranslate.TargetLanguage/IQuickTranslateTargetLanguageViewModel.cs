/*
 * Target language contracts for quick translate. The provider exposes the current target language
 * read-only, along with a method that adjusts it from the source text's language. The view model
 * adds what the picker needs: the possible languages, search, spoken text for the selection, a
 * settable chosen language, and opening and closing the popup.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Statistics;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage;

public interface IQuickTranslateTargetLanguageProvider : INotifyPropertyChanged
{
    System.Globalization.CultureInfo TargetLanguage
    {
        get;
    }

    /// <summary>
    /// Receives the language of the source text; the replace view model reads TargetLanguage only
    /// after this has had its effect.
    /// </summary>
    void UpdateTargetLanguageWithSourceLanguage(CultureInfo sourceTextLanguage);
}

public interface IQuickTranslateTargetLanguageViewModel : IQuickTranslateTargetLanguageProvider, INotifyPropertyChanged
{
    ObservableCollection<ITargetLanguageViewModel> PossibleLanguages
    {
        get;
    }

    ITargetLanguageSearchViewModel TargetLanguageSearchViewModel
    {
        get;
    }

    string SelectedTargetLanguageSpeechText
    {
        get;
    }

    /// <summary>
    /// The only settable member, the one the picker writes to.
    /// </summary>
    ITargetLanguageViewModel ChosenTargetLanguage
    {
        get;
        set;
    }

    /// <summary>
    /// Takes the trigger so that opening by keyboard and opening by mouse can be told apart.
    /// </summary>
    void OpenTargetLanguagePopup(MiniDeepLQuickTranslateTrigger trigger);

    void CloseTargetLanguagePopup();
}

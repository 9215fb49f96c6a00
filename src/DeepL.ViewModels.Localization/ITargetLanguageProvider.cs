/*
 * Holds the observable list of target languages, with suggested ones first. It lets a language be
 * promoted to suggested and finds an exact or a similar culture.
 */
using System.Globalization;
using DeepL.Utilities;

namespace DeepL.ViewModels.Localization;

public interface ITargetLanguageProvider
{
    ObservableCollectionEx<ITargetLanguageViewModel> TargetLanguages { get; }

    void AddSuggestedLanguage(ITargetLanguageViewModel language);

    ITargetLanguageViewModel? Find(CultureInfo cultureInfo);

    ITargetLanguageViewModel? FindSimilar(CultureInfo cultureInfo);
}

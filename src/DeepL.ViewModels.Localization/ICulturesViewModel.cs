/*
 * Provides culture view models for supported target languages, all languages and the default
 * system language. It also looks up one culture, which may return null, or many at once.
 */
using System.Globalization;

namespace DeepL.ViewModels.Localization;

public interface ICulturesViewModel
{
    CultureViewModel[] SupportedTargetLanguages { get; }

    CultureViewModel[] AllLanguages { get; }

    CultureViewModel DefaultSystemLanguage { get; }

    CultureViewModel? Find(CultureInfo cultureInfo);

    CultureViewModel[] FindMany(CultureInfo[] cultureInfos);
}

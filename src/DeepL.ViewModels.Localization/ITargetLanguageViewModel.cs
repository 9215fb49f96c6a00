/*
 * Represents a target language item that raises property changes, wraps a culture view model and
 * flags whether it is suggested.
 */
using System.ComponentModel;
using System.Globalization;

namespace DeepL.ViewModels.Localization;

public interface ITargetLanguageViewModel : INotifyPropertyChanged
{
    CultureViewModel CultureViewModel { get; }

    bool IsSuggestedLanguage { get; internal set; }

    string DisplayName { get; }

    string AutomationId { get; }

    CultureInfo CultureInfo { get; }
}

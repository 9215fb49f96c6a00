/*
 * Exposes editable localization entries and a call that switches the texts to show their keys.
 */
using System.Collections.ObjectModel;

namespace DeepL.ViewModels.Localization;

public interface ILocalizationEditViewModel
{
    ReadOnlyObservableCollection<ILocalizationEditEntryViewModel> Entries { get; }

    void SetKeysLocalization();
}

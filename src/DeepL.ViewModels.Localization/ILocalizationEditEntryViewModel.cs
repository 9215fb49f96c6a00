/*
 * Represents one editable localization entry: its key, its original and current values, and a
 * command that resets it.
 */
using System.Windows.Input;

namespace DeepL.ViewModels.Localization;

public interface ILocalizationEditEntryViewModel
{
    string Key { get; }

    string OriginalValue { get; }

    string Value { get; set; }

    ICommand Reset { get; }
}

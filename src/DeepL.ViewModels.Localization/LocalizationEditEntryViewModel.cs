/*
 * Edits one text entry through the supplied getter and setter and keeps the value read at
 * construction, so Reset can restore it.
 */
using System.Windows.Input;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.Localization;

internal class LocalizationEditEntryViewModel : ViewModelBase, ILocalizationEditEntryViewModel
{
    public LocalizationEditEntryViewModel(string key, Func<string> getter, Action<string> setter)
    {
        Key = key;
        // Read once here; Value calls the getter again on every read.
        OriginalValue = getter();
        this.getter = getter;
        this.setter = setter;
        Reset = new SimpleCommand(() => Value = OriginalValue);
    }

    public string Key { get; }

    public string OriginalValue { get; }

    public string Value
    {
        get => getter();
        set
        {
            setter(value);
            RaisePropertyChanged();
        }
    }
    
    public ICommand Reset { get; }

    private readonly Func<string> getter;
    private readonly Action<string> setter;
}

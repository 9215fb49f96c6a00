/*
 * Represents one editable query parameter, taking its name from the tuple's first item and its
 * value from the second, with setters that raise change notifications.
 */
using DeepL.ViewModels.Helper;
using System;

namespace DeepL.ViewModels.HiddenMenu.WebView;

internal class HiddenMenuQueryParameterViewModel : ViewModelBase, IHiddenMenuQueryParameterViewModel
{
    private string name;
    private string value;

    public string Name
    {
        get => name;
        set => SetAndRaisePropertyChanged(ref name, value);
    }

    public string Value
    {
        // this.value is needed to tell the field apart from the setter's implicit value parameter.
        get => this.value;
        set => SetAndRaisePropertyChanged(ref this.value, value);
    }

    public HiddenMenuQueryParameterViewModel(Tuple<string, string> nameAndValue)
    {
        name = nameAndValue.Item1;
        value = nameAndValue.Item2;
    }
}

/*
 * Editable, notifying name and value pair for one query parameter.
 */
using System.ComponentModel;

namespace DeepL.ViewModels.HiddenMenu.WebView;

public interface IHiddenMenuQueryParameterViewModel : INotifyPropertyChanged
{
    string Name { get; set; }
    string Value { get; set; }
}

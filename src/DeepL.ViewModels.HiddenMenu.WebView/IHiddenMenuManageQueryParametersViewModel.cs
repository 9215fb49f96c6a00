/*
 * Manages a read-only observable list of name/value query parameters with add and delete commands.
 * HasQueryParameters and HasSelectedQueryParameter let a view enable its controls.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DeepL.ViewModels.HiddenMenu.WebView;

public interface IHiddenMenuManageQueryParametersViewModel
{
    ReadOnlyObservableCollection<IHiddenMenuQueryParameterViewModel> QueryParameters { get; }

    IHiddenMenuQueryParameterViewModel SelectedQueryParameter { get; set; }

    bool HasQueryParameters { get; }

    bool HasSelectedQueryParameter { get; }

    ICommand AddParameterCommand { get; }

    ICommand DeleteParameterCommand { get; }
}

/*
 * Contract for managing environment files: a read-only observable list, separate selected and
 * displayed entries, and commands to add, copy, remove, delete, select and deselect. It also
 * exposes the color choices and the currently active address with its color.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace DeepL.ViewModels.HiddenMenu;

public interface IHiddenMenuEnvironmentViewModel
{
    ICommand Add { get; }
    ICommand Copy { get; }
    ICommand Remove { get; }
    ICommand Delete { get; }

    ICommand Select { get; }
    ICommand Deselect { get; }

    ReadOnlyObservableCollection<IHiddenMenuEnvironmentFileCustomViewModel> Environments { get; }

    IHiddenMenuEnvironmentFileCustomViewModel SelectedEnvironment { get; set; }
    IHiddenMenuEnvironmentFileCustomViewModel DisplayedEnvironment { get; set; }

    [SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression")]
    [SuppressMessage("Design", "MA0016:Prefer using collection abstraction instead of implementation", Justification = "Default empty array not suitable")]
    string[] Colors { get; }

    string CurrentActiveAddress { get; }

    object? CurrentActiveAddressColor { get; }
}

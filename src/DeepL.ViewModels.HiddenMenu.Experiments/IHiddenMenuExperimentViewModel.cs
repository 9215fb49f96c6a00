/*
 * Contract for the experiments tab: a read-only observable list of overrides with a selection, and
 * commands to set all, create, remove, import, export and clear overrides. It also has loading and
 * removability flags for the view, a settable update interval in seconds, and Refresh and
 * ShowExternalSite.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DeepL.ViewModels.HiddenMenu.Experiments;

public interface IHiddenMenuExperimentViewModel
{
    ReadOnlyObservableCollection<IAbExperimentOverwriteViewModel> ExperimentOverrides { get; }

    IAbExperimentOverwriteViewModel SelectedExperimentOverride { get; set; }

    bool IsLoadingExperimentOverwrites { get; }

    bool IsSelectedExperimentRemovable { get; }

    int AbExperimentUpdateIntervalSeconds { get; set; }

    ICommand SetAllOverwritesCommand { get; }
    ICommand CreateWebExperimentOverrideCommand { get; }
    ICommand RemoveWebExperimentOverrideCommand { get; }
    ICommand ImportOverridesCommand { get; }
    ICommand ExportOverridesCommand { get; }
    ICommand ClearExperimentsCommand { get; }

    void Refresh();
    void ShowExternalSite(string page);
}

/*
 * Lists sent statistics in a read-only observable collection, with a command to clear them.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DeepL.ViewModels.HiddenMenu;

public interface ISentStatisticsViewModel
{
    ReadOnlyObservableCollection<ISentStatisticViewModel> SentStatistics { get; }

    ICommand ClearStatisticsCommand { get; }
}

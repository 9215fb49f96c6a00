/*
 * Exposes feature usage records as an observable collection, plus a command to clear them.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DeepL.ViewModels.HiddenMenu.FeatureUsageHistory;

public interface IFeatureUsageHistoryViewModel
{
    ObservableCollection<IFeatureUsageHistoryRecordViewModel> Records { get; }

    ICommand ClearCommand { get; }
}

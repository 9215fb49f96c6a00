/*
 * ReplaceWith fills the inner Items list directly, then announces Count, the indexer and a Reset
 * once, so bound views rebuild only one time.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace DeepL.ViewModels.Localization;

// An observable collection whose whole content can be replaced with one Reset notification.
public class ObservableCollectionEx<T> : ObservableCollection<T>
{
    public void ReplaceWith(IEnumerable<T> items)
    {
        // The input is copied before clearing, so a query over this same collection still yields
        // the old items.
        var newItems = items.ToList();
        Items.Clear();
        foreach (var item in newItems)
        {
            Items.Add(item);
        }

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
        OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
        OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
    }
}

/*
 * Lists the feature usage history as record view models and keeps them in step with the store. The
 * constructor fills Records from the current records and then subscribes to record-change
 * notifications. Each notification, handled on the main scheduler, clears the list and rebuilds it
 * completely. ClearCommand only asks the store to delete all records; the list empties when the
 * resulting change notification arrives. Dispose ends the subscription.
 */
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;

namespace DeepL.ViewModels.HiddenMenu.FeatureUsageHistory;

public class FeatureUsageHistoryViewModel : ViewModelBase, IFeatureUsageHistoryViewModel
{
    public FeatureUsageHistoryViewModel(IFeatureUsageHistory featureUsageHistory,
                                        Func<FeatureUsageHistoryItem, IFeatureUsageHistoryRecordViewModel> featureUsageHistoryViewModelFactory,
                                        IHaveMainScheduler haveMainScheduler)
    {
        this.featureUsageHistory = featureUsageHistory;
        this.featureUsageHistoryViewModelFactory = featureUsageHistoryViewModelFactory;
        // The collection must exist before AddRecords, which adds to it through the Records
        // property.
        records = new ObservableCollection<IFeatureUsageHistoryRecordViewModel>();
        ClearCommand = new SimpleCommand(() => this.featureUsageHistory.DeleteAll());
        // Records are loaded before subscribing, so the list is filled even if no change is ever
        // reported.
        AddRecords();
        SubscribeFeatureUsageHistoryChanges(featureUsageHistory, haveMainScheduler);
    }

    public ICommand ClearCommand { get; }

    private void AddRecords()
    {
        foreach (FeatureUsageHistoryItem featureUsageHistoryItem in featureUsageHistory.Records)
        {
            Records.Add(featureUsageHistoryViewModelFactory.Invoke(featureUsageHistoryItem));
        }
    }

    public ObservableCollection<IFeatureUsageHistoryRecordViewModel> Records
    {
        get => records;
        // Replacing the whole collection raises a change for Records, while a refresh keeps the
        // same instance and only clears and refills it.
        set
        {
            records = value;
            RaisePropertyChanged(nameof(Records));
        }
    }

    private void RefreshRecordsHistory()
    {
        // Every change triggers a full rebuild rather than a diff, so row view models are
        // recreated and their elapsed-time text is recomputed.
        Records.Clear();
        AddRecords();
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
    private readonly IFeatureUsageHistory featureUsageHistory;
    private readonly Func<FeatureUsageHistoryItem, IFeatureUsageHistoryRecordViewModel> featureUsageHistoryViewModelFactory;
    private ObservableCollection<IFeatureUsageHistoryRecordViewModel> records;
    private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();

    private void SubscribeFeatureUsageHistoryChanges(IFeatureUsageHistory featureUsageHistory, IHaveMainScheduler haveMainScheduler)
    {
        // Changes are moved to the main scheduler because they modify the bound Records
        // collection.
        featureUsageHistory.ObserveRecordChanges
                           .ObserveOn(haveMainScheduler.MainScheduler)
                           .Subscribe(_ => RefreshRecordsHistory())
                           .DisposeLaterBy(compositeDisposable);
    }
}

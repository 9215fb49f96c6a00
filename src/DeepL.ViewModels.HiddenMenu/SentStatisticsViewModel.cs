/*
 * Keeps a bounded list of sent statistics for display, with the newest entry last. The constructor
 * loads the publisher's existing entries and then subscribes to new ones on the main scheduler.
 * Both paths use one local function that wraps each entry with the factory and trims the oldest
 * entries. The clear command empties only this list, not the publisher's, and Dispose ends the
 * subscription.
 */
using System;
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using DeepL.Models.Statistics;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using System.Windows.Input;
using System.Reactive.Linq;

namespace DeepL.ViewModels.HiddenMenu;

internal sealed class SentStatisticsViewModel : ISentStatisticsViewModel, IDisposable
{
    public ReadOnlyObservableCollection<ISentStatisticViewModel> SentStatistics { get; }
    public ICommand ClearStatisticsCommand { get; }

    private readonly ObservableCollection<ISentStatisticViewModel> sentStatistics = new();
    private readonly CompositeDisposable compositeDisposable = new();

    public SentStatisticsViewModel(ISentStatisticPublisher sentStatisticPublisher,
        Func<ISentStatistic, ISentStatisticViewModel> viewModelFactory,
        IHaveMainScheduler haveMainScheduler)
    {
        // Read-only wrapper over the private collection, so bindings see every change but cannot
        // modify the list.
        SentStatistics = new ReadOnlyObservableCollection<ISentStatisticViewModel>(sentStatistics);
        ClearStatisticsCommand = new SimpleCommand(() => sentStatistics.Clear());

        foreach (var sentStatistic in sentStatisticPublisher.SentStatistics)
        {
            AddSendStatistic(sentStatistic);
        }

        sentStatisticPublisher
            .ObserveSentStatistics
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(AddSendStatistic)
            .DisposeLaterBy(compositeDisposable);
        return;

        void AddSendStatistic(ISentStatistic sentStatistic)
        {
            var viewModel = viewModelFactory(sentStatistic);
            sentStatistics.Add(viewModel);
            // Removes from the front until the count is within MaxSentStatistics. For example,
            // with a limit of 100 and 100 items, adding one removes the first. A limit of zero
            // leaves the list empty after each add.
            while (sentStatistics.Count > sentStatisticPublisher.MaxSentStatistics)
            {
                sentStatistics.RemoveAt(0);
            }
        }
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}

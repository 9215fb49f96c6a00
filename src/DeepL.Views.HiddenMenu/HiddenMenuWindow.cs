/*
 * Hosts the hidden menu window bound to its view model. It embeds the experiment view, a
 * notification presenter limited to three notifications, and the audio view. Loaded triggers one
 * refresh, and Closed cleans up the presenter, resets the view model and disposes every
 * subscription. Code-behind handlers open regedit at a clicked registry key, report the clicked
 * tab index, and refilter the localization and statistics collection views as their filter boxes
 * change. New statistics entries keep their list scrolled to the bottom.
 */
#nullable enable
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using DeepL.ViewModels.HiddenMenu;
using DeepL.ViewModels.HiddenMenu.Audio;
using DeepL.Utilities;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Process;
using DeepL.Utilities.Registry;
using DeepL.Views.HiddenMenu.Audio;
using DeepL.Views.Notifications;
using DeepL.ViewModels.Localization;

namespace DeepL.Views.HiddenMenu;

public partial class HiddenMenuWindow : Window
{
    /// <summary>
    /// Owns the Closed and statistics subscriptions and is disposed from the Closed handler.
    /// </summary>
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly IProcessHelper processHelper;
    private readonly IHiddenMenuViewModel hiddenMenuViewModel;

    public HiddenMenuWindow(
        IHiddenMenuViewModel viewModel,
        IProcessHelper processHelper,
        IHaveMainScheduler haveMainScheduler,
        NotificationPresenter notificationPresenter,
        HiddenMenuExperimentView experimentView,
        Func<IHiddenMenuAudioViewModel, HiddenMenuAudioView> hiddenMenuAudioViewFactory)
    {
        this.hiddenMenuViewModel = viewModel;
        this.processHelper = processHelper;

        InitializeComponent();
        DataContext = viewModel;

        // The experiment view gets its own sub view model as its DataContext, so its bindings do
        // not resolve against the window's view model.
        experimentView.DataContext = viewModel.HiddenMenuExperimentViewModel;
        ExperimentTabContent.Content = experimentView;

        // Configure and embed the notification presenter.
        notificationPresenter.MaxVisibleNotificationsCount = 3;
        NotificationPresenterPlaceholder.Content = notificationPresenter;
        AudioContentPresenter.Content = hiddenMenuAudioViewFactory(viewModel.HiddenMenuAudioViewViewModel);

        // Refresh the view when it is opened.
        Observable.FromEventPattern<RoutedEventArgs>(this, "Loaded")
            .Take(1)
            .Subscribe(_ =>
            {
                // Take(1) limits this to the first Loaded, even if the window is loaded again.
                viewModel.Refresh();
            });

        // Perform cleanups when the view is being disposed.
        Observable.FromEventPattern<EventArgs>(this, "Closed")
            .Take(1)
            .Subscribe(_ =>
            {
                // Clean up the notification window.
                notificationPresenter.Cleanup();

                // Notify the view model that this dialog is closed.
                viewModel.Reset();

                // This also disposes the Closed subscription, which sits in the same composite.
                compositeDisposable.Dispose();
            })
            .DisposeLaterBy(compositeDisposable);

        // Keep the statistics list view scrolled to the bottom. Change this function if the sorting changes.
        viewModel.SentStatisticsViewModel.SentStatistics.ObserveCollectionChanges()
            .Where(changes => changes.NewItems is { Count: > 0 })
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                // Only additions trigger this; removals and resets do not. The scroll runs on the
                // main scheduler because it touches UI elements.
                ScrollStatisticsListViewToBottom();
            })
            .DisposeLaterBy(compositeDisposable);
    }

    private void ScrollStatisticsListViewToBottom()
    {
        // Before the template is applied the ListView has no visual children, so nothing is
        // scrolled. The cast expects the template's first child to be a Border whose first child
        // is the ScrollViewer, and it throws otherwise.
        if (VisualTreeHelper.GetChildrenCount(SentStatisticsListView) > 0)
        {
            var scrollViewer = (ScrollViewer)VisualTreeHelper.GetChild((Border)VisualTreeHelper.GetChild(SentStatisticsListView, 0), 0);

            scrollViewer.ScrollToBottom();
        }
    }

    private void RegistryHyperlink_OnClick(object sender, RoutedEventArgs e)
    {
        if (sender is Hyperlink hyperlink && hyperlink.Tag is IRegistryKeyInfo registryKeyInfo)
        {
            OpenRegistryKey(registryKeyInfo.FullName);
        }
    }

    private void OpenRegistryKey(string registryKey)
    {
        // Regedit opens at the key stored in its LastKey value, so writing that value before
        // launching makes it show the chosen key.
        Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Applets\Regedit", "LastKey", registryKey);
        processHelper.Open("regedit.exe");
    }

    private void OnTabItemClick(object sender, MouseButtonEventArgs e)
    {
        if (sender is TabItem tabItem)
        {
            // The index comes from the container's position in its parent items control, so
            // generated tabs are counted as well.
            var index = ItemsControl.ItemsControlFromItemContainer(tabItem).ItemContainerGenerator.IndexFromContainer(tabItem);
            this.hiddenMenuViewModel.SelectedTabIndex = index;
        }
    }

    private void LocalizationFilter_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        if (Resources["CvsLocalization"] is CollectionViewSource collectionViewSource)
        {
            // Refreshing the view runs CvsLocalization_OnFilter again for each item.
            collectionViewSource.View.Refresh();
        }
    }

    private void CvsLocalization_OnFilter(object sender, FilterEventArgs e)
    {
        if (e.Item is not ILocalizationEditEntryViewModel localizationEditEntryViewModel)
        {
            return;
        }

        // An entry is accepted when the filter is blank, or when the filter text appears in its
        // key, original value or current value, ignoring case. For example, "save" matches the key
        // "Button_Save". Items of other types keep the default acceptance.
        e.Accepted =
            string.IsNullOrWhiteSpace(LocalizationFilter.Text) ||
            localizationEditEntryViewModel.Key.IndexOf(LocalizationFilter.Text, StringComparison.InvariantCultureIgnoreCase) != -1 ||
            localizationEditEntryViewModel.OriginalValue.IndexOf(LocalizationFilter.Text, StringComparison.InvariantCultureIgnoreCase) != -1 ||
            localizationEditEntryViewModel.Value.IndexOf(LocalizationFilter.Text, StringComparison.InvariantCultureIgnoreCase) != -1;
    }

    private void StatisticFilterTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        if (Resources["StatisticsFilter"] is CollectionViewSource collectionViewSource)
        {
            collectionViewSource.View.Refresh();
        }
    }

    private void StatisticsFilter_OnFilter(object sender, FilterEventArgs e)
    {
        if (e.Item is not ISentStatisticViewModel sentStatisticViewModel)
        {
            return;
        }

        // Works like the localization filter. EventId is turned into text, so "12" also matches
        // event 112.
        e.Accepted =
            string.IsNullOrWhiteSpace(StatisticFilterTextBox.Text) ||
            sentStatisticViewModel.EventId.ToString().IndexOf(StatisticFilterTextBox.Text, StringComparison.InvariantCultureIgnoreCase) != -1 ||
            sentStatisticViewModel.EventName.IndexOf(StatisticFilterTextBox.Text, StringComparison.InvariantCultureIgnoreCase) != -1 ||
            sentStatisticViewModel.PageName.IndexOf(StatisticFilterTextBox.Text, StringComparison.InvariantCultureIgnoreCase) != -1 ||
            sentStatisticViewModel.TimestampText.IndexOf(StatisticFilterTextBox.Text, StringComparison.InvariantCultureIgnoreCase) != -1;
    }
}

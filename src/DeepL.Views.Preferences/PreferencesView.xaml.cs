/*
 * Code-behind of the preferences window. The constructor orders pages by view model Index, keeps
 * the first EmptyPreferencesPage as a fallback, and binds only the visible pages. It then wires Rx
 * subscriptions for load, close, Escape and selected-page changes, all collected in one
 * CompositeDisposable. The Closed handler disposes that collection after tearing down the content.
 * UpdatePageContent swaps the displayed page and calls OnHide on the old page's view model and
 * OnShow on the new one.
 */
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Preferences;
using DeepL.Views.Helper;
using DeepL.Views.Notifications;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;

namespace DeepL.Views.Preferences;

public partial class PreferencesView
{
    private readonly CompositeDisposable compositeDisposable = new();

    private readonly PreferencesPageCollection pageCollection;
    private PreferencesPageItem currentShownItem;

    private readonly EmptyPreferencesPage emptyPreferencesPage;

    public PreferencesView(IPreferencesViewModel preferencesViewModel,
        IHaveMainScheduler haveMainScheduler,
        IEnumerable<IPreferencesPage> preferencesPageList,
        NotificationPresenter notificationPresenter)
    {
        // Initialize the page collection
        var list = preferencesPageList.OrderBy(page => page.ViewModel.Index).ToList();
        // First throws if no EmptyPreferencesPage is among the pages. The fallback is taken before
        // the visibility filter, so it is available even when hidden.
        emptyPreferencesPage = list.Where(page => page is EmptyPreferencesPage).Cast<EmptyPreferencesPage>().First();
        var pages = list.Where(page => page.ViewModel.IsVisible).ToList();
        pageCollection = new PreferencesPageCollection(preferencesViewModel, pages);
        // The view model is given the same visible pages that the collection holds.
        preferencesViewModel.SetPossiblePages(pages.Select(page => page.ViewModel));

        InitializeComponent();
        DataContext = pageCollection;

        // Add notification presenter
        notificationPresenter.MaxVisibleNotificationsCount = 2;
        NotificationPresenterPlaceholder.Content = notificationPresenter;

        // Window & viewmodel setup
        Observable.FromEventPattern<RoutedEventArgs>(this, nameof(Loaded)).Take(1).Subscribe(e =>
        {
            // Subscribed only after the first Loaded event. Close runs on the main scheduler, and
            // Take(1) acts on the first close signal only.
            preferencesViewModel.ObserveCloseSignals.ObserveOn(haveMainScheduler.MainScheduler).Take(1)
                .Subscribe(_ => Close()).DisposeLaterBy(compositeDisposable);

            preferencesViewModel.OnPreferencesShow();

            preferencesViewModel.SendViewOpenedStatistic();
        }).DisposeLaterBy(compositeDisposable);

        Observable.FromEventPattern<EventArgs>(this, nameof(Closed)).Take(1).Subscribe(_ =>
        {
            // Undoes the hook set in OnSourceInitialized.
            WindowChromeHelper.UnHookWmNChitTest(this);

            preferencesViewModel.OnPreferencesClose();

            notificationPresenter.Cleanup();
            // Empties the bound list; the page objects and their cached content are not disposed
            // here.
            pageCollection.Clear();

            PageContentPlaceholder.Content = null;
            NotificationPresenterPlaceholder.Content = null;
            DataContext = null;

            currentShownItem = null; // Technically should not be necessary

            // Disposed last, so the cleanup above runs while subscriptions still exist.
            compositeDisposable.Dispose();
        }).DisposeLaterBy(compositeDisposable);

        // Keyboard events
        Observable.FromEventPattern<System.Windows.Input.KeyEventArgs>(this, nameof(KeyDown)).Where(e => e.EventArgs.Key == System.Windows.Input.Key.Escape).Take(1).Subscribe(_ =>
        {
            // Escape closes through the view model's command instead of calling Close, and only
            // the first Escape is handled.
            preferencesViewModel.CloseWindowCommand.Execute(null);
        }).DisposeLaterBy(compositeDisposable);

        // Watch for changes of the selected page
        preferencesViewModel.ObserveProperty(nameof(IPreferencesViewModel.SelectedPage)).Prepend(string.Empty).Subscribe(_ =>
        {
            // The prepended empty string triggers one update during construction, so the initially
            // selected page appears without a property change.
            UpdatePageContent();
        }).DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// Updates the shown page content to match the state of the view model.
    /// This also updates <see cref="currentShownItem"/>.
    /// </summary>
    private void UpdatePageContent()
    {
        // OnHide runs before the lookup, so reselecting the same page calls OnHide and then OnShow
        // on it.
        currentShownItem?.PreferencesPageViewModel.OnHide();
        // Null when SelectedPage is null or not among the visible pages; then the empty page's
        // content is shown and no OnShow is called.
        currentShownItem = pageCollection.GetItemOfViewModel(pageCollection.PreferencesViewModel.SelectedPage);
        PageContentPlaceholder.Content = currentShownItem?.PreferencesPageContent ?? emptyPreferencesPage.Content;
        currentShownItem?.PreferencesPageViewModel.OnShow();
    }

    protected override void OnSourceInitialized(EventArgs e)
    {
        base.OnSourceInitialized(e);
        // The window handle exists from this point on, so the hit-test hook is added here and
        // removed in the Closed handler.
        WindowChromeHelper.HookWmNChitTest(this);
    }
}

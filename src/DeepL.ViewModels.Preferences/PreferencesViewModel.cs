/*
 * Drives the preferences window: it holds the ordered page list, the selected page and a close
 * signal exposed as an observable. SetPossiblePages fills the list and picks the requested start
 * page, else the last visible page remembered by index, else the first. Each selection change
 * deselects the old page, selects the new one and stores its index. Show, close and reset-all are
 * forwarded to every page. The empty placeholder is the selection until pages arrive.
 */
using System.Collections.ObjectModel;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Preferences.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.Preferences;

internal sealed class PreferencesViewModel : ViewModelBase, IPreferencesViewModel, IScopeInstance
{
    private readonly IEmptyPreferencesPageViewModel emptyPreferencesPageViewModel;
    private readonly IDialogConfigurationHandling dialogConfigurationHandling;
    private readonly IDisplayMessageBox displayMessageBox;
    private readonly IFeatureUsageHistory featureUsageHistory;
    private readonly IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory;
    private readonly ShowPreferencePage? startPage;
    private readonly IEventPublisher eventPublisher;

    private IPreferencesPageViewModel selectedPage;
    private bool showInactivityOverlay;

    private readonly Subject<Unit> closeSignals = new();
    private readonly CompositeDisposable compositeDisposable = new();

    public PreferencesViewModel(ShowPreferencePage? startPage,
                                ICurrentTextsViewModel currentTextsViewModel,
                                IEmptyPreferencesPageViewModel emptyPreferencesPageViewModel,
                                IDialogConfigurationHandling dialogConfigurationHandling,
                                IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory,
                                IEventPublisher eventPublisher,
                                IDisplayMessageBox displayMessageBox,
                                IFeatureUsageHistory featureUsageHistory)
    {
        this.startPage = startPage;
        CurrentTextsViewModel = currentTextsViewModel;
        this.dialogConfigurationHandling = dialogConfigurationHandling;
        this.displayMessageBox = displayMessageBox;
        this.featureUsageHistory = featureUsageHistory;
        this.messageBoxButtonInfoFactory = messageBoxButtonInfoFactory;
        this.eventPublisher = eventPublisher;

        // The subject is disposed along with the view model.
        closeSignals.DisposeLaterBy(compositeDisposable);

        CloseWindowCommand = new SimpleCommand(() => closeSignals.OnNextUnit());

        this.emptyPreferencesPageViewModel = emptyPreferencesPageViewModel;
        // Starting on the placeholder gives the SelectedPage setter an old page to deselect on the
        // first change.
        selectedPage = this.emptyPreferencesPageViewModel;

        // OnItemClick runs on the chosen page even when it was already selected, since the setter
        // only skips the switch itself.
        SelectPageCommand = new SimpleCommand<IPreferencesPageViewModel>(selectedPageViewModel =>
                                                                         {
                                                                             SelectedPage = selectedPageViewModel;
                                                                             SelectedPage.OnItemClick();
                                                                         });
    }

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    public IObservable<Unit> ObserveCloseSignals => closeSignals.AsObservable();

    public IPreferencesPageViewModel SelectedPage
    {
        get => selectedPage;
        private set
        {
            if (!ReferenceEquals(value, selectedPage))
            {
                // The old page is deselected before the field changes; the stored index is what
                // SetPossiblePages reads back later.
                selectedPage.IsSelected = false;
                SetAndRaisePropertyChanged(ref selectedPage, value);
                selectedPage.IsSelected = true;
                dialogConfigurationHandling.LastPreferencesPageIndex = selectedPage.Index;
            }
        }
    }

    public ObservableCollection<IPreferencesPageViewModel> Pages { get; } = [];

    public bool ShowInactivityOverlay
    {
        get => showInactivityOverlay;
        set => SetAndRaisePropertyChanged(ref showInactivityOverlay, value);
    }

    public ICommand CloseWindowCommand { get; }

    public ICommand SelectPageCommand { get; }

    public void SetPossiblePages(IEnumerable<IPreferencesPageViewModel> possiblePreferencesPageViewModels)
    {
        Pages.Clear();

        foreach (var pageViewModel in possiblePreferencesPageViewModels.OrderBy(page => page.Index))
        {
            Pages.Add(pageViewModel);
        }

        var previousPageIndex = dialogConfigurationHandling.LastPreferencesPageIndex;

        // Only a visible page can be restored from the stored index.
        var previousPage = Pages.FirstOrDefault(page => page.Index == previousPageIndex && page.IsVisible == true);
        // When startPage is null no page matches, because a non-null page value never equals null.
        var startPageViewModel = Pages.FirstOrDefault(page => page.ShowPreferencePage == startPage);

        // Priority is start page, then remembered page, then lowest Index. Example: indices 0, 1,
        // 2, remembered 1 and no start page select Index 1, and that index is stored again.
        SelectedPage = !Pages.Any()
                           ? emptyPreferencesPageViewModel
                           : startPageViewModel ?? previousPage ?? Pages[0];
    }

    public void ResetAll()
    {
        // Shows a confirmation dialog with the No button before Yes.
        var result = displayMessageBox.ShowDialog(CurrentTextsViewModel.CurrentTexts.settings_revert_to_default,
                                                  CurrentTextsViewModel.CurrentTexts.settings_revert_to_default_question,
                                                  [messageBoxButtonInfoFactory.CreateNo(), messageBoxButtonInfoFactory.CreateYes()]);

        // Only reset if the user has confirmed.
        if (result == MessageBoxAnswer.Accepted)
        {
            foreach (var page in Pages)
            {
                page.Reset();
            }
        }
    }

    public void OnPreferencesShow()
    {
        // Usage is recorded before the pages hear that the window opened.
        featureUsageHistory.RecordUsage(Features.PreferencesWindowShown);

        foreach (var page in Pages)
        {
            page.OnPreferencesShow();
        }
    }

    public void OnPreferencesClose()
    {
        foreach (var page in Pages)
        {
            page.OnPreferencesClose();
        }
    }

    public void SendViewOpenedStatistic()
    {
        eventPublisher.Publish(new ViewOpenedStatistic(ViewOpenedKind.SettingsWindow));
    }

    public void NavigateTo(ShowPreferencePage? showPreferencePage)
    {
        // A null or unmatched target leaves the selection unchanged.
        var p = Pages.FirstOrDefault(p => p.ShowPreferencePage == showPreferencePage);
        if (p != null)
        {
            SelectedPage = p;
            SelectedPage.OnItemClick();
        }
    }

    public void Dispose()
    {
        // Only empties the list; the pages themselves are not disposed here.
        Pages.Clear();
        compositeDisposable.Dispose();
    }
}

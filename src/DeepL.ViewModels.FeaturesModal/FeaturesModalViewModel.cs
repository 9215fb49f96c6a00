/*
 * Runs the feature tour modal: it keeps the page list sorted by FeaturesModalPageOrder, tracks the
 * selected page, and emits close signals and statistics. SetPossiblePages fills Pages and makes
 * the first selection; until then SelectedPage returns the empty page. Selecting a page flips
 * IsSelected on the old and new page and marks the new one read and visited in configuration,
 * after which the select command calls that page's OnItemClick.
 */
using System.Collections.ObjectModel;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.FeaturesModal.Display;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.FeaturesModal;

internal sealed class FeaturesModalViewModel : ViewModelBase, IFeaturesModalViewModel
{
    private readonly FeaturesModalOpenedFrom openedFrom;
    /// <summary>
    /// FeaturesModalPageIdentifier.None means there is no preferred start page; SetPossiblePages
    /// then falls back to the first sorted page.
    /// </summary>
    private readonly FeaturesModalPageIdentifier? startPageIdentifier;
    private readonly Subject<Unit> closeSignals = new();
    private readonly CompositeDisposable compositeDisposable = new();

    public ObservableCollection<IFeaturesModalPageViewModel> Pages { get; } = new();
    public IObservable<Unit> ObserveCloseSignals => closeSignals.AsObservable();

    private IFeaturesModalPageViewModel? selectedPage;

    /// <summary>
    /// Never returns null, because a null selection falls back to the injected empty page.
    /// </summary>
    public IFeaturesModalPageViewModel SelectedPage
    {
        get => selectedPage ?? EmptyPageViewModel;
        private set
        {
            // This is a reference comparison, so assigning the current page again changes nothing
            // and raises no events.
            if (value != selectedPage)
            {
                if (selectedPage is not null)
                {
                    selectedPage.IsSelected = false;
                }

                SetAndRaisePropertyChanged(ref selectedPage, value);

                if (selectedPage is not null)
                {
                    selectedPage.IsSelected = true;
                    // Setting IsRead raises the page's own notification, so FeaturesModalReadState
                    // recomputes; the visit is also written to configuration directly.
                    selectedPage.IsRead = true;
                    FeaturesModalPageConfigurationHandling.AddVisitedFeaturesModalPageIdentifer((int)selectedPage.Identifier);
                }
            }
        }
    }

    public ICommand SelectPageCommand { get; }
    public ICommand CloseCommand { get; }
    public required IEmptyPageViewModel EmptyPageViewModel { get; init; }
    public required IMainWindowStateViewModel MainWindowStateViewModel { get; init; }
    public required ICurrentTextsViewModel CurrentTextsViewModel { get; init; }
    public required IEventPublisher EventPublisher { get; init; }
    public required IFeaturesModalPageOrder FeaturesModalPageOrder { get; init; }
    public required IFeaturesModalPageConfigurationHandling FeaturesModalPageConfigurationHandling { get; init; }

    public FeaturesModalViewModel(FeaturesModalOpenedFrom openedFrom, FeaturesModalPageIdentifier startPageIdentifier)
    {
        this.openedFrom = openedFrom;
        this.startPageIdentifier = startPageIdentifier;

        closeSignals.DisposeLaterBy(compositeDisposable);

        // The page's click hook runs only after it has become the selected page and been marked
        // read.
        SelectPageCommand = new SimpleCommand<IFeaturesModalPageViewModel>(selectedPageViewModel =>
        {
            SelectedPage = selectedPageViewModel;
            SelectedPage.OnItemClick();
        });

        // Subscribers to ObserveCloseSignals are notified first, and the closed statistic then
        // carries no source or view kind.
        CloseCommand = new SimpleCommand(() =>
        {
            closeSignals.OnNextUnit();
            SendClosedStatistic();
        });
    }

    /// <summary>
    /// Example: with the Document and Formality pages and start page FormalityPage, sorting places
    /// Document (index 4) before Formality (index 7) and Formality is selected. With start None, or
    /// a start page that is absent, Document is selected as the first sorted page. With no pages,
    /// the empty page is selected.
    /// </summary>
    public void SetPossiblePages(IEnumerable<IFeaturesModalPageViewModel> pageViewModels)
    {
        Pages.Clear();

        foreach (IFeaturesModalPageViewModel page in pageViewModels.OrderBy(page =>
                     FeaturesModalPageOrder.DetermineIndexOfFeaturesModalPage(page.Identifier)))
        {
            page.IsSelected = false;
            Pages.Add(page);
        }

        SelectedPage = (startPageIdentifier != FeaturesModalPageIdentifier.None
                           ? Pages.FirstOrDefault(page => page.Identifier == startPageIdentifier)
                           : null)
                       ?? (Pages.Any() ? Pages[0] : EmptyPageViewModel);
    }

    /// <summary>
    /// Maps the opening source to its statistic value, with the Write toolbar sources going to the
    /// TranslateToolbar values and any other source to None, and records the main window's current
    /// view kind.
    /// </summary>
    public void SendOpenedStatistic() => EventPublisher.Publish(new FeaturesModalStatistic(
        FeaturesModalStatistic.Action.FeatureTeasersOpened,
        openedFrom switch
        {
            FeaturesModalOpenedFrom.MainWindow => FeaturesModalStatistic.OpenedFrom.MainWindow,
            FeaturesModalOpenedFrom.MainWindowButton => FeaturesModalStatistic.OpenedFrom.MainWindowButton,
            FeaturesModalOpenedFrom.WriteToolbar => FeaturesModalStatistic.OpenedFrom.TranslateToolbar,
            FeaturesModalOpenedFrom.WriteToolbarMore => FeaturesModalStatistic.OpenedFrom.TranslateToolbarMore,
            FeaturesModalOpenedFrom.WriteToolbarSection => FeaturesModalStatistic.OpenedFrom.TranslateToolbarSection,
            FeaturesModalOpenedFrom.WriteButton => FeaturesModalStatistic.OpenedFrom.WriteButton,
            FeaturesModalOpenedFrom.WriteButtonSection => FeaturesModalStatistic.OpenedFrom.WriteButtonSection,
            _ => FeaturesModalStatistic.OpenedFrom.None
        },
        MainWindowStateViewModel.SelectedViewOpenedKind));

    private void SendClosedStatistic() => EventPublisher.Publish(new FeaturesModalStatistic(
        FeaturesModalStatistic.Action.FeatureTeasersClosed,
        FeaturesModalStatistic.OpenedFrom.None, ViewOpenedKind.NoView));

    public void Dispose() => compositeDisposable.Dispose();
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using DeepL.Models.FeatureUsageHistory;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.TranslationHistory;
using DeepL.Models.Utm;
using DeepL.Utilities;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Preferences.Display;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.TranslationHistory;

/// <summary>
/// Mirrors the stored history items as item view models. It keeps them in sync with change events,
/// user switches and consent changes, and runs load, unload and clear off the UI thread.
/// </summary>
internal sealed class TranslationHistoryViewModel: ViewModelBase, ITranslationHistoryViewModel, IDisposable, IContainerInstance
{
    private readonly Func<TranslationHistoryItem, ITranslationHistoryItemViewModel> itemViewModelFactory;
    private readonly ITranslationHistoryHandling translationHistoryHandling;
    private readonly ITranslationHistoryConsent translationHistoryConsent;
    private readonly IDisplayMessageBox displayMessageBox;
    private readonly IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory;
    private readonly ICurrentUser currentUser;
    private readonly IHaveMainScheduler haveMainScheduler;
    private readonly IHaveBackgroundScheduler haveBackgroundScheduler;
    private readonly ILogger logger;
    private readonly IFeatureUsageHistory featureUsageHistory;
    private readonly IHiddenMenuAvailable hiddenMenuAvailable;
    private readonly IReadDeveloperOptions developerOptions;
    private readonly IEventPublisher eventPublisher;
    private readonly IDateTimeOffsetSource dateTimeOffsetSource;
    private readonly Lazy<ITranslationHistoryItemViewModelPositionProvider> positionProvider;

    private readonly ObservableCollection<ITranslationHistoryItemViewModel> translationHistoryItemViewModels = new();
    public TimeSpan MaxTranslationHistoryItemLifetimeFree => translationHistoryHandling.MaxTranslationHistoryItemLifetimeFree;
    public TimeSpan MaxTranslationHistoryItemLifetimePro => translationHistoryHandling.MaxTranslationHistoryItemLifetimePro;
    public ReadOnlyObservableCollection<ITranslationHistoryItemViewModel> TranslationHistoryItemViewModels { get; }
    /// <summary>
    /// Lets RemoveViewModel find an item's view model by Id without scanning the list. AddViewModel
    /// and RemoveViewModel always update both containers together.
    /// </summary>
    private readonly IDictionary<Guid, ITranslationHistoryItemViewModel> translationHistoryItemViewModelsDictionary =
        new Dictionary<Guid, ITranslationHistoryItemViewModel>();
    public ICurrentTextsViewModel CurrentTextsViewModel { get; }
    public bool HasTranslationHistoryItems => TranslationHistoryItemViewModels.Any();

    private bool isLoading;
    public bool IsLoading
    {
        get => isLoading;
        private set => SetAndRaisePropertyChanged(ref isLoading, value);
    }

    public bool IsTranslatorProAccount => currentUser.User.UserFeatures.IsUsingProAccessForProduct(UserProduct.TranslatorPro);

    public bool IsActive => translationHistoryConsent.GetConsent(currentUser.User.UserId) == TranslationHistoryUserConsentState.Active;
    
    public bool IsTranslationHistoryOptInOpen { get; set; }
    
    /// <summary>
    /// TimeSpan.Days counts whole days only, so a 30-day lifetime gives "30", and 36 hours would
    /// give "1".
    /// </summary>
    public string FreeFooterToolTipText => CurrentTextsViewModel.CurrentTexts.translationHistory_footer_tooltip.Replace(
        "{0}",
        MaxTranslationHistoryItemLifetimeFree.Days.ToString());
    private readonly CompositeDisposable compositeDisposable = new();

    public ICommand ClearHistoryCommand { get; }
    public ICommand LoadTranslationHistoryItemCommand { get; }
    public ICommand DeleteTranslationHistoryItemCommand { get; }
    public ICommand OpenProCommand { get; }
    public ICommand OpenSettingsCommand { get; }

    public TranslationHistoryViewModel(
        Func<TranslationHistoryItem, ITranslationHistoryItemViewModel> itemViewModelFactory,
        ITranslationHistoryHandling translationHistoryHandling,
        ITranslationHistoryConsent translationHistoryConsent,
        ICurrentUser currentUser,
        IHaveMainScheduler haveMainScheduler,
        IHaveBackgroundScheduler haveBackgroundScheduler,
        ITextTranslatorBridge textTranslatorBridge,
        ISwitchMainWindowPage switchMainWindowPage,
        IDisplayMessageBox displayMessageBox,
        IMessageBoxButtonInfoFactory messageBoxButtonInfoFactory,
        IDisplayExternalSites displayExternalSites,
        IReadDeveloperOptions developerOptions,
        IHiddenMenuAvailable hiddenMenuAvailable,
        IEventPublisher eventPublisher,
        ICurrentTextsViewModel currentTextsViewModel,
        IDateTimeOffsetSource dateTimeOffsetSource,
        ISystemTimeObserver systemTimeObserver,
        Lazy<ITranslationHistoryItemViewModelPositionProvider> positionProvider,
        IDisplayPreferencesView displayPreferencesView,
        ILogger logger,
        IFeatureUsageHistory featureUsageHistory,
        IMainWindowActivationObserver mainWindowActivationObserver)
    {
        this.itemViewModelFactory = itemViewModelFactory;
        this.translationHistoryHandling = translationHistoryHandling;
        this.translationHistoryConsent = translationHistoryConsent;
        this.displayMessageBox = displayMessageBox;
        this.messageBoxButtonInfoFactory = messageBoxButtonInfoFactory;
        this.currentUser = currentUser;
        this.haveMainScheduler = haveMainScheduler;
        this.haveBackgroundScheduler = haveBackgroundScheduler;
        this.logger = logger;
        this.featureUsageHistory = featureUsageHistory;
        this.hiddenMenuAvailable = hiddenMenuAvailable;
        this.developerOptions = developerOptions;
        this.eventPublisher = eventPublisher;
        CurrentTextsViewModel = currentTextsViewModel;
        this.dateTimeOffsetSource = dateTimeOffsetSource;
        this.positionProvider = positionProvider;
        
        TranslationHistoryItemViewModels = new ReadOnlyObservableCollection<ITranslationHistoryItemViewModel>(translationHistoryItemViewModels);
        
        ClearHistoryCommand = new SimpleAsyncCommand(ClearHistoryAsync);
        
        LoadTranslationHistoryItemCommand = new SimpleCommand<ITranslationHistoryItemViewModel>(itemToLoadViewModel =>
        {
            featureUsageHistory.RecordUsage(Features.TranslationHistory);
            // The load is not awaited, so the page switch and the click statistic happen straight
            // away.
            textTranslatorBridge.LoadHistoryItemAsync(itemToLoadViewModel.ToHistoryItem());
            switchMainWindowPage.SwitchPage(MainWindowPage.Translator);
            SendTranslationHistoryClickStatistic(itemToLoadViewModel);
        });
        
        DeleteTranslationHistoryItemCommand = new SimpleCommand<ITranslationHistoryItemViewModel>(Delete);
        
        OpenProCommand = new SimpleCommand(() =>
        {
            displayExternalSites.ShowProSite(UtmCampaign.ExportFormatsAndFilesHistory, ViewOpenedKind.HistoryOptIn);
        });

        OpenSettingsCommand = new SimpleCommand(() =>
        {
            displayPreferencesView.Show(ShowPreferencePage.TranslationHistory);
        });

        // Only a different UserId reloads the history; other changes to the user are filtered out.
        // The handler runs on the main scheduler because it changes the bound collection.
        currentUser.ObserveUserChanges
            .Select(userChange => userChange.UserId)
            .DistinctUntilChanged()
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(userId =>
            {
                UpdateTranslationHistory(userId);
                RaisePropertyChanged(nameof(IsTranslatorProAccount));
                RaisePropertyChanged(nameof(IsActive));
            }).DisposeLaterBy(compositeDisposable);

        // Only a change of the consent state counts. The history is reloaded for whoever is the
        // current user at that moment.
        this.translationHistoryConsent.ObserveUserConsentChanges
            .Select(consentChange => consentChange.State)
            .DistinctUntilChanged()
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ =>
            {
                UpdateTranslationHistory(currentUser.User.UserId);
                RaisePropertyChanged(nameof(IsActive));
            }).DisposeLaterBy(compositeDisposable);
        
        // Only Added and Deleted change the list; other change types are ignored. Each batch
        // raises HasTranslationHistoryItems once.
        translationHistoryHandling.ObserveTranslationHistoryChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(change =>
            {
                if (change.Type == TranslationHistoryChangeType.Added)
                {
                    foreach (TranslationHistoryItem translationHistoryItem in change.TranslationHistoryItems)
                    {
                        AddViewModel(translationHistoryItem);
                    }
                    RaiseTranslationHistoryPropertyChanges();
                }
                if (change.Type == TranslationHistoryChangeType.Deleted)
                {
                    foreach (TranslationHistoryItem translationHistoryItem in change.TranslationHistoryItems)
                    {
                        RemoveViewModel(translationHistoryItem);
                    }
                    RaiseTranslationHistoryPropertyChanges();
                }
            }).DisposeLaterBy(compositeDisposable);

        // Skipped while a load, unload or clear is running.
        currentTextsViewModel.ObserveProperty(nameof(currentTextsViewModel.CurrentTexts)).Subscribe(_ =>
        {
            if (!IsLoading)
            {
                foreach (ITranslationHistoryItemViewModel translationHistoryItemViewModel in translationHistoryItemViewModels)
                {
                    translationHistoryItemViewModel.RefreshTranslations();
                }
            }
        }).DisposeLaterBy(compositeDisposable);
        
        // Clean runs again after every change to the system clock.
        systemTimeObserver.ObserveSystemTimeChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(_ => this.translationHistoryHandling.Clean())
            .DisposeLaterBy(compositeDisposable);

        // Refreshes item texts once a minute and right after a clock change. This happens only
        // while the main window is active and no repository action is running.
        Observable.Merge(
                Observable.Interval(TimeSpan.FromMinutes(1)).SelectUnit(),
                systemTimeObserver.ObserveSystemTimeChanges.SelectUnit()
        )
        .ObserveOn(haveMainScheduler.MainScheduler)
        .Subscribe(_ =>
        {
            if (!IsLoading && mainWindowActivationObserver.IsMainWindowActive)
            {
                foreach (ITranslationHistoryItemViewModel translationHistoryItemViewModel in
                         translationHistoryItemViewModels)
                {
                    translationHistoryItemViewModel.UpdateTexts();
                }
            }
        })
        .DisposeLaterBy(compositeDisposable);
    }
    
    /// <summary>
    /// Loads when the consent is Active and unloads otherwise. For a real user, that user's consent
    /// is then copied into the Guid.Empty entry. For Guid.Empty itself the copy is skipped, because
    /// it would only write the entry onto itself.
    /// </summary>
    private void UpdateTranslationHistory(Guid userId)
    {
        if (translationHistoryConsent.GetConsent(userId) == TranslationHistoryUserConsentState.Active)
        {
            StartLoadInBackground(userId);
        }
        else
        {
            // The unload is not awaited, so its failures are logged as warnings here instead of
            // being lost.
            UnloadAllAsync().HandleException(ex => logger.Warning("Could not unload translation history items: {Exception}", ex));
        }

        if (userId != Guid.Empty)
        {
            translationHistoryConsent.SetConsent(Guid.Empty, translationHistoryConsent.GetConsent(userId));
        }
    }

    private void StartLoadInBackground(Guid userId)
    {
        // Set before scheduling so the periodic and text refreshes stay idle until the background
        // work is done.
        IsLoading = true;
        
        // A running load, unload or clear gets cancelled before its token source is replaced. Only
        // one repository action holds a token at a time.
        CancelRepositoryAction();
        repositoryActionToken = new CancellationTokenSource();
        try
        {
            haveBackgroundScheduler.BackgroundScheduler.Schedule(() =>
            {
                translationHistoryHandling.Load(userId);
                GenerateItemsIfNeeded(userId);
                // IsLoading is bound to the view, so it is reset on the main scheduler after Load
                // and item generation finish.
                haveMainScheduler.MainScheduler.Schedule(() =>
                {
                    DisposeRepositoryAction();
                    IsLoading = false;
                });
            });
        }
        catch (OperationCanceledException) {}
    }

    private async Task UnloadAllAsync()
    {
        CancelRepositoryAction();
        repositoryActionToken = new CancellationTokenSource();
        IsLoading = true;

        try
        {
            // A cancelled token ends here silently. The finally block always clears the token and
            // IsLoading.
            await Task.Run(translationHistoryHandling.UnloadAll, repositoryActionToken.Token);
        }
        catch (OperationCanceledException){}
        finally
        {
            DisposeRepositoryAction();
            IsLoading = false;
        }
    }

    private void Delete(ITranslationHistoryItemViewModel itemToDelete)
    {
        featureUsageHistory.RecordUsage(Features.TranslationHistory);
        // The view model is not removed here; that happens through the Deleted change event. The
        // statistic is sent only when Delete reports success.
        if (translationHistoryHandling.Delete(itemToDelete.Item))
        {
            SendTranslationHistoryStatistic(TranslationHistoryStatistic.Action.SingleItemDeleted);
        }
    }

    private async Task ClearHistoryAsync()
    {
        // Declining leaves the history and any running action untouched.
        if (!AskUserForClearHistory())
        {
            return;
        }
        
        CancelRepositoryAction();
        repositoryActionToken = new CancellationTokenSource();
        IsLoading = true;

        try
        {
            await Task.Run(translationHistoryHandling.DeleteAll, repositoryActionToken.Token);
            // Sent only if DeleteAll finished without being cancelled.
            SendTranslationHistoryStatistic(TranslationHistoryStatistic.Action.AllItemsDeleted);
        }
        catch (OperationCanceledException) { }
        finally
        {
            DisposeRepositoryAction();
            IsLoading = false;
        }
    }

    private void RaiseTranslationHistoryPropertyChanges()
    {
        RaisePropertyChanged(nameof(HasTranslationHistoryItems));
    }
    
    private bool AskUserForClearHistory()
    {
        MessageBoxAnswer userAnswer = displayMessageBox.ShowDialog(
            captionText: CurrentTextsViewModel.CurrentTexts.translationHistory_clear,
            messageText: CurrentTextsViewModel.CurrentTexts.translationHistory_clear_question,
            buttons: new[]
            {
                messageBoxButtonInfoFactory.CreateCancel(),
                new MessageBoxButtonInfo
                {
                    Text = CurrentTextsViewModel.CurrentTexts.saved_translations_delete,
                    Style = MessageBoxButtonStyle.Fill,
                    IsDefault = true,
                    AnswerWhenSelected = MessageBoxAnswer.Secondary,
                    AutomationId = "MessageBox_DeleteButton"
                }
            });
        // Only the delete button answers Secondary, so every other answer counts as cancel.
        return userAnswer == MessageBoxAnswer.Secondary;
    }

    private void AddViewModel(TranslationHistoryItem translationHistoryItem)
    {
        ITranslationHistoryItemViewModel translationHistoryItemViewModel = itemViewModelFactory(translationHistoryItem);
        translationHistoryItemViewModels.Add(translationHistoryItemViewModel);
        translationHistoryItemViewModelsDictionary[translationHistoryItem.Id] = translationHistoryItemViewModel;
    }
    
    /// <summary>
    /// Ids without a view model are ignored. The view model is disposed only after it has left both
    /// containers.
    /// </summary>
    private void RemoveViewModel(TranslationHistoryItem translationHistoryItem)
    {
        if (translationHistoryItemViewModelsDictionary.TryGetValue(translationHistoryItem.Id,
                out ITranslationHistoryItemViewModel? translationHistoryItemViewModel))
        {
            translationHistoryItemViewModels.Remove(translationHistoryItemViewModel);
            translationHistoryItemViewModelsDictionary.Remove(translationHistoryItem.Id);
            translationHistoryItemViewModel.Dispose();
        }
    }

    private void SendTranslationHistoryStatistic(TranslationHistoryStatistic.Action performedAction)
    {
        eventPublisher.Publish(new TranslationHistoryStatistic(performedAction, TranslationHistoryItemViewModels.Count));
    }

    /// <summary>
    /// Age is now minus the item's timestamp. For example, an item saved 90 seconds ago is reported
    /// as 1.5 minutes old.
    /// </summary>
    private void SendTranslationHistoryClickStatistic(ITranslationHistoryItemViewModel clickedItem)
    {
        eventPublisher.Publish(
            new TranslationHistoryClickStatistic(
                dateTimeOffsetSource.UtcNow - clickedItem.Timestamp,
                positionProvider.Value.DeterminePosition(clickedItem),
                clickedItem.SourceTextLength,
                clickedItem.TargetTextLength
            )
        );
    }

    /// <summary>
    /// Total size is source plus target length over all items. For example, items of 10+12 and 5+3
    /// characters give 2 items and 30 characters.
    /// </summary>
    public void PublishTranslationHistoryAmountStatistic()
    {
        eventPublisher.Publish(new TranslationHistoryAmountStatistic(
            translationHistoryItemViewModels.Count,
            translationHistoryItemViewModels.Sum(item => item.SourceTextLength + item.TargetTextLength)
        ));
    }

    /// <summary>
    /// Runs on the background scheduler after Load, and only when the hidden menu is available. It
    /// tops the history up to at most 1000 items. For example, a configured 5000 with 200 stored
    /// generates 800, and a configured 50 with 120 stored generates none.
    /// </summary>
    private void GenerateItemsIfNeeded(Guid forUser)
    {
        if (hiddenMenuAvailable.IsHiddenMenuAvailable && developerOptions.TranslationHistoryMinItemCount > 0)
        {
            int numberOfItemsToGenerate = Math.Min(1000, developerOptions.TranslationHistoryMinItemCount) - translationHistoryHandling.TranslationHistoryItems.Count;
            if (numberOfItemsToGenerate > 0)
            {
                foreach (TranslationHistoryItem translationHistoryItem in TranslationHistoryItemGenerator.GenerateItems(forUser, numberOfItemsToGenerate, DateTimeOffset.UtcNow))
                {
                    translationHistoryHandling.Save(translationHistoryItem);
                }
            }
        }
    }

    /// <summary>
    /// Shared by load, unload and clear. It is null whenever no repository action is running.
    /// </summary>
    private CancellationTokenSource? repositoryActionToken;
    private void DisposeRepositoryAction()
    {
        repositoryActionToken?.Dispose();
        repositoryActionToken = null;
    }

    private void CancelRepositoryAction()
    {
        // Cancel comes before Dispose so the running action sees the cancellation before the
        // source goes away.
        repositoryActionToken?.Cancel();
        DisposeRepositoryAction();
    }
    
    public void Dispose()
    {
        // Subscriptions end first so no new load or refresh can start, and then the running action
        // is cancelled.
        compositeDisposable.Dispose();
        
        CancelRepositoryAction();
    }
}

/*
 * Mirrors the current user's features into bindable properties and, while the override is switched
 * on, installs a transform built from those values on the shared IUserFeaturesOverride. Each user
 * change arrives on the main scheduler and copies the user's features into the properties,
 * rebuilding the file size limit list. The installed lambda reads the properties and the list at
 * the moment it runs, so an edit only has to signal. Edits to scalar properties call
 * SignalOverrideChange. Edits inside a limit item reassign the transform, and that setter signals.
 * Turning the override off puts the identity transform back.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Reactive.Linq;
using System.Windows.Input;
using DeepL.Models.Oidc.Api;
using DeepL.Models.Routing;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Notifications;
using NanoByte.Common.Collections;
using NanoByte.Common.Values;
using ObservableExtensions = DeepL.Utilities.Extensions.ObservableExtensions;

namespace DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;

internal sealed class OverwriteUserFeaturesViewModel : ViewModelBase, IOverwriteUserFeaturesViewModel
{
    /// <summary>
    /// Fixed once at construction from the server in use and not updated afterwards.
    /// </summary>
    public bool IsServerNotLive { get; }

    /// <summary>
    /// The state lives in the shared override object, so setting it there also makes that object
    /// signal. PropertyChanged is raised only on a real change, and that event drives the
    /// constructor subscription that installs or clears the transform.
    /// </summary>
    public bool IsOverwriteActive
    {
        get => userFeaturesOverride.IsOverrideActive;
        set
        {
            if (userFeaturesOverride.IsOverrideActive != value)
            {
                userFeaturesOverride.IsOverrideActive = value;
                RaisePropertyChanged();
            }
        }
    }

    public bool HasInactiveSubscriptionWarning
    {
        get => hasInactiveSubscriptionWarning;
        set => SetAndRaisePropertyChanged(ref hasInactiveSubscriptionWarning, value);
    }

    public bool IsOcrAvailable
    {
        get => isOcrAvailable;
        set => SetAndRaisePropertyChanged(ref isOcrAvailable, value);
    }

    public bool IsDocTransFormalityAvailable
    {
        get => isDocTransFormalityAvailable;
        set => SetAndRaisePropertyChanged(ref isDocTransFormalityAvailable, value);
    }

    public ObservableCollection<IOverwriteUserFeaturesDocTransViewModel> DocumentTranslationFileSizeLimits { get; } = [];

    /// <summary>
    ///     Document Translation file size limits can only be deleted if the override is active and there is more than one
    ///     limit
    /// </summary>
    public bool CanDeleteDocumentTranslationFileSizeLimit =>
        DocumentTranslationFileSizeLimits.Count > 1 && IsOverwriteActive;

    /// <summary>
    /// Each of these getters builds a fresh array of every enum value, Unspecified included, as the
    /// choices for one service level picker.
    /// </summary>
    public UserFeaturesServiceLevelViewModel[] PossibleTextTranslationServiceLevels =>
        Enum.GetValues<UserFeaturesServiceLevelViewModel>();

    public UserFeaturesServiceLevelViewModel[] PossibleWriteServiceLevels =>
        Enum.GetValues<UserFeaturesServiceLevelViewModel>();

    public UserFeaturesServiceLevelViewModel[] PossibleDocTransServiceLevels =>
        Enum.GetValues<UserFeaturesServiceLevelViewModel>();

    public UserFeaturesServiceLevelViewModel TextTranslationServiceLevel
    {
        get => textTranslationServiceLevel;
        set => SetAndRaisePropertyChanged(ref textTranslationServiceLevel, value);
    }

    public UserFeaturesServiceLevelViewModel WriteServiceLevel
    {
        get => writeServiceLevel;
        set => SetAndRaisePropertyChanged(ref writeServiceLevel, value);
    }

    public UserFeaturesServiceLevelViewModel DocTransServiceLevel
    {
        get => docTransServiceLevel;
        set => SetAndRaisePropertyChanged(ref docTransServiceLevel, value);
    }

    public ICommand ResetToCurrentUserFeaturesCommand { get; }
    public ICommand AddDocTransFileSizeLimitCommand { get; }
    public ICommand RemoveDocumentTranslationFileSizeLimitCommand { get; }
    public ICommand RefreshUserDataCommand { get; }

    public OverwriteUserFeaturesViewModel(
        IServerInformation serverInformation,
        ICurrentUser currentUser,
        IUserFeaturesOverride userFeaturesOverride,
        IHaveMainScheduler haveMainScheduler,
        Func<string, long, IOverwriteUserFeaturesDocTransViewModel> docTransViewModelFactory,
        IIdentityManager identityManager,
        IEventPublisher eventPublisher)
    {
        IsServerNotLive = serverInformation.Server != RouteServer.Live;
        this.userFeaturesOverride             = userFeaturesOverride;
        this.docTransViewModelFactory         = docTransViewModelFactory;
        ResetToCurrentUserFeaturesCommand     = new SimpleCommand(ClearUserFeaturesOverrideMethod);
        // While the override is on, adding or removing an item also hooks or unhooks its
        // PropertyChanged through the collection subscription below.
        RemoveDocumentTranslationFileSizeLimitCommand =
            new SimpleCommand<IOverwriteUserFeaturesDocTransViewModel>(toRemove =>
            {
                DocumentTranslationFileSizeLimits.Remove(toRemove);
            });
        AddDocTransFileSizeLimitCommand = new SimpleCommand(() =>
        {
            // A new entry starts with extension "ext" and limit 1. It already passes the
            // transform's filters (positive size, nonblank extension), so it counts as ".ext" → 1
            // until edited.
            DocumentTranslationFileSizeLimits.Add(docTransViewModelFactory("ext", 1));
        });
        RefreshUserDataCommand = new SimpleCommand(() =>
        {
            identityManager.TriggerRefreshUserData();
            eventPublisher.Publish(new Notification("Refresh user data triggered"));
        });

        // Edits to these six properties signal only while the override is on; while it is off they
        // just update the form.
        this
            .ObserveProperty(nameof(HasInactiveSubscriptionWarning), nameof(IsOcrAvailable),
                nameof(IsDocTransFormalityAvailable), nameof(TextTranslationServiceLevel),
                nameof(WriteServiceLevel), nameof(DocTransServiceLevel)
            )
            .Where(_ => IsOverwriteActive)
            .Subscribe(_ => this.userFeaturesOverride.SignalOverrideChange())
            .DisposeLaterBy(compositeDisposable);
        // The deletion rule depends on IsOverwriteActive, so its binding is refreshed whenever
        // that flag changes.
        this.ObserveProperty(nameof(IsOverwriteActive))
            .Subscribe(_ => RaisePropertyChanged(nameof(CanDeleteDocumentTranslationFileSizeLimit)))
            .DisposeLaterBy(compositeDisposable);
        // Item handlers are hooked and unhooked only while the override is on. Items added while
        // it is off get hooked when it is switched on.
        DocumentTranslationFileSizeLimits
            .ObserveCollectionChanges()
            .Where(_ => IsOverwriteActive)
            .Subscribe(change =>
            {
                StartObserveNewItems(change.NewItems);
                StopObserveOldItems(change.OldItems);
                RaisePropertyChanged(nameof(CanDeleteDocumentTranslationFileSizeLimit));
            })
            .DisposeLaterBy(compositeDisposable);
        // StartWith runs the body once at construction, so an override already active in the
        // shared object gets its transform and item hooks immediately.
        this.ObserveProperty(nameof(IsOverwriteActive))
            .StartWith(nameof(IsOverwriteActive))
            .Subscribe(_ =>
            {
                if (IsOverwriteActive)
                {
                    // Unhooking before hooking leaves each item with exactly one handler even if
                    // it was already hooked. Removing a handler that was never added does nothing.
                    StopObserveOldItems(DocumentTranslationFileSizeLimits);
                    StartObserveNewItems(DocumentTranslationFileSizeLimits);
                    SetupUserFeaturesOverrideMethod();
                }
                else
                {
                    ClearUserFeaturesOverrideMethod();
                }
            })
            .DisposeLaterBy(compositeDisposable);
        // Observed on the main scheduler because the copy sets bound properties and rebuilds the
        // collection.
        currentUser.ObserveUserChanges
            .ObserveOn(haveMainScheduler.MainScheduler)
            .Subscribe(user => CopyUserFeatures(user.UserFeatures))
            .DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// OCR counts as available only when access is exactly Allowed. Service levels other than None,
    /// Free and Pro become Unspecified.
    /// </summary>
    private void CopyUserFeatures(UserFeatures userFeatures)
    {
        HasInactiveSubscriptionWarning = userFeatures.Subscription.HasInactiveSubscriptionWarning;
        IsOcrAvailable = userFeatures.Ocr.CanAccessOcr == UserFeaturesAccessRight.Allowed;
        IsDocTransFormalityAvailable = userFeatures.DocumentTranslation.CanUseFormality;
        TextTranslationServiceLevel =
            userFeatures.Translator.ServiceLevel.ToViewModel();
        WriteServiceLevel =
            userFeatures.Write.ServiceLevel.ToViewModel();
        DocTransServiceLevel =
            userFeatures.DocumentTranslation.ServiceLevel.ToViewModel();
        // The list is replaced, not merged: it is cleared and then refilled with one item per
        // dictionary entry.
        DocumentTranslationFileSizeLimits.Clear();
        foreach (var pair in userFeatures.DocumentTranslation.FileSizeLimitsInBytes.Select(pair =>
                     docTransViewModelFactory(pair.Key, pair.Value)))
        {
            DocumentTranslationFileSizeLimits.Add(pair);
        }
    }

    /// <summary>
    /// The lambda captures this, not the current values, so every call reads the properties and the
    /// list as they are then.
    /// </summary>
    private void SetupUserFeaturesOverrideMethod()
    {
        // Members not named here are copied from the original record, but OCR is built anew, so
        // its other members take their defaults. The limits filter drops non-positive sizes and
        // blank extensions, normalises each extension, and keeps the last size per extension. For
        // example, "pdf"=10, " .pdf "=20 and "doc"=0 give {".pdf": 20}.
        userFeaturesOverride.OverwriteUserFeaturesMethod = originalUserFeatures =>
            originalUserFeatures with
            {
                Translator = originalUserFeatures.Translator with
                {
                    ServiceLevel = TextTranslationServiceLevel.ToModel()
                },
                Subscription = originalUserFeatures.Subscription with
                {
                    HasInactiveSubscriptionWarning = HasInactiveSubscriptionWarning
                },
                Ocr = new UserFeaturesOcr
                {
                    CanAccessOcr = IsOcrAvailable
                        ? UserFeaturesAccessRight.Allowed
                        : UserFeaturesAccessRight.NotAllowed
                },
                DocumentTranslation = originalUserFeatures.DocumentTranslation with
                {
                    ServiceLevel    = DocTransServiceLevel.ToModel(),
                    CanUseFormality = IsDocTransFormalityAvailable,
                    FileSizeLimitsInBytes = DocumentTranslationFileSizeLimits
                        .Where(limit => limit.MaxFileSize > 0)
                        .Where(limit => !string.IsNullOrWhiteSpace(limit.FileExtension))
                        .GroupBy(limit => CleanFileExtension(limit.FileExtension))
                        .ToDictionary(
                            group => group.Key,
                            group => group.Last().MaxFileSize
                        )
                },
                Write = originalUserFeatures.Write with
                {
                    ServiceLevel = WriteServiceLevel.ToModel()
                }
            };
    }

    private void ClearUserFeaturesOverrideMethod()
    {
        // Assigning also makes the shared override signal.
        userFeaturesOverride.OverwriteUserFeaturesMethod = IUserFeaturesOverride.IdentityMethod;
    }

    /// <summary>
    /// A null list does nothing, and items of other types are skipped.
    /// </summary>
    private void StartObserveNewItems(IList? newItems)
    {
        if (newItems is not null)
        {
            foreach (IOverwriteUserFeaturesDocTransViewModel newItem in newItems.OfType<IOverwriteUserFeaturesDocTransViewModel>())
            {
                newItem.PropertyChanged += OnOverwriteUserFeaturesDocTransViewModelChanged;
            }
        }
    }

    private void StopObserveOldItems(IList? oldItems)
    {
        if (oldItems is not null)
        {
            foreach (IOverwriteUserFeaturesDocTransViewModel oldItem in oldItems.OfType<IOverwriteUserFeaturesDocTransViewModel>())
            {
                oldItem.PropertyChanged -= OnOverwriteUserFeaturesDocTransViewModelChanged;
            }
        }
    }

    /// <summary>
    /// Runs for any property of any hooked item. The lambda already reads the items live;
    /// reassigning it is what makes the shared override signal.
    /// </summary>
    private void OnOverwriteUserFeaturesDocTransViewModelChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        SetupUserFeaturesOverrideMethod();
    }

    /// <summary>
    /// Trims surrounding whitespace and adds a leading dot if it is missing: " pdf " becomes
    /// ".pdf", and ".pdf" stays as it is. Blank input would become ".", but the caller filters out
    /// blank extensions first.
    /// </summary>
    private static string CleanFileExtension(string fileExtension)
    {
        var trimmedExtension = fileExtension.Trim();
        return trimmedExtension switch
        {
            _ when !trimmedExtension.StartsWith(".") =>
                // If no leading dot is found, add it.
                "." + trimmedExtension,
            _ => trimmedExtension
        };
    }

    /// <summary>
    /// Holds the constructor's subscriptions; Dispose ends them together.
    /// </summary>
    private readonly System.Reactive.Disposables.CompositeDisposable compositeDisposable = new();
    private readonly IUserFeaturesOverride userFeaturesOverride;
    private readonly Func<string, long, IOverwriteUserFeaturesDocTransViewModel> docTransViewModelFactory;
    private bool hasInactiveSubscriptionWarning;
    private bool isOcrAvailable;
    private bool isDocTransFormalityAvailable;
    private UserFeaturesServiceLevelViewModel textTranslationServiceLevel;
    private UserFeaturesServiceLevelViewModel writeServiceLevel;
    private UserFeaturesServiceLevelViewModel docTransServiceLevel;

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}

/*
 * Drives the assistant's popup menu: an open/closed flag plus three commands for quick translate,
 * deactivating the assistant everywhere, and deactivating it for the current application. Each
 * command first signals the session manager, then publishes statistics built from the assistant's
 * current DisplayAssistantInfo, performs its action, and finally closes both the menu and the
 * assistant through CloseAssistant. The open flag's setter works with
 * IsSubmenuVisibilityChangeSlowEnough: every close records a timestamp, and an open that follows
 * within 150 ms is dropped. Write and Translate availability is read once from the user's features
 * when the object is built.
 */
using DeepL.Models.FeatureUsageHistory;
using DeepL.Utilities;
using DeepL.Models.Oidc.Api;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.Blacklist;
using DeepL.Utilities.DI;
using DeepL.Models.Session;
using DeepL.Models.Statistics.Domain;
using DeepL.Models.Write;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Helper;
using System.Windows.Input;

namespace DeepL.ViewModels.Assistant.Popup;

#nullable enable
[DIRegistration(typeof(IAssistantPopupMenuViewModel))]
[DIMode(ContainerInstanceMode.Scoped)]
internal sealed class AssistantPopupMenuViewModel : ViewModelBase, IAssistantPopupMenuViewModel
{
    private readonly IAssistantViewModel assistantViewModel;
    private readonly IEventPublisher eventPublisher;

    /// <summary>
    /// Stamped on every close request and read only on open requests; null means the menu has not
    /// been closed yet.
    /// </summary>
    private DateTimeOffset? lastPopupCloseTimestamp;

    private bool isFloatingIconPopupMenuOpen;
    public bool IsFloatingIconPopupMenuOpen 
    { 
        get => isFloatingIconPopupMenuOpen;
        set
        {
            // A rejected open leaves the field unchanged and raises no PropertyChanged. Example:
            // closed at t, then an open at t+100 ms is ignored, while an open at t+200 ms is
            // applied.
            if (IsSubmenuVisibilityChangeSlowEnough(value))
            {
                SetAndRaisePropertyChanged(ref isFloatingIconPopupMenuOpen, value);
            }
        }
        
    }

    public bool IsWriteAvailable { get; set; }
    public bool IsTranslateAvailable { get; set; }

    public ICommand ActivateMiniDeepLCommand { get; }
    public ICommand DeactivateAssistantCommand { get; }
    public ICommand DeactivateForAppCommand { get; }

    public AssistantPopupMenuViewModel(
        IAssistantViewModel assistantViewModel,
        ISessionManager sessionManager,
        IInstancePreferencesHandling instancePreferencesHandling,
        IProcessBlacklistHandling processBlacklistHandling,
        IContextualPopupActivator contextualPopupActivator,
        ICurrentUserFeatures currentUserFeatures,
        IEventPublisher eventPublisher,
        IFeatureUsageHistory featureUsageHistory)
    {
        this.assistantViewModel = assistantViewModel;
        this.eventPublisher = eventPublisher;

        // Evaluated once at construction; these auto-properties raise no change notification if
        // set later.
        IsWriteAvailable = currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.Write);
        IsTranslateAvailable = currentUserFeatures.UserFeatures.CanAccessProduct(UserProduct.Translate);

        ActivateMiniDeepLCommand = new SimpleAsyncCommand(async () =>
        {
            sessionManager.Signal();

            featureUsageHistory.RecordUsage(Features.QuickTranslate);
            SendStatistic(AssistantStatistic.Action.QuickTranslate);
            // CloseAssistant runs only after activation completes, so an exception from activation
            // skips the close.
            await contextualPopupActivator.ActivateContextualPopupAsync(assistantViewModel.DisplayAssistantInfo);
            CloseAssistant();
        });
        DeactivateAssistantCommand = new SimpleCommand(() =>
        {
            sessionManager.Signal();
            // Turns the assistant off through the instance preference, and the statistic records
            // the popup menu as what triggered the deactivation.
            instancePreferencesHandling.UseAssistant = false;
            SendStatistic(AssistantStatistic.Action.DeactivateAssistantGlobally, deactivationTrigger: AssistantStatistic.DeactivationTrigger.PopupMenu);
            CloseAssistant();
        });
        DeactivateForAppCommand = new SimpleCommand(() =>
        {
            sessionManager.Signal();
            // The blacklist entry is built from the process id of the text the assistant is
            // currently showing.
            var processInfo = new ProcessInfo(assistantViewModel.DisplayAssistantInfo.SourceProcessId, isBackup: false, isAssistant: true);
            processBlacklistHandling.AddProcessToBlacklist(processInfo);
            SendStatistic(AssistantStatistic.Action.DeactivateAssistantForApp);
            // A null display name is sent as an empty string.
            this.eventPublisher.Publish(new ExcludedApplicationStatistic(processInfo.DisplayName ?? "", ExcludedApplicationStatisticKind.AssistantDeactivated, ExcludedApplicationStatisticForScenario.Assistant, ViewOpenedKind.AssistantPopup));
            CloseAssistant();
        });
    }

    private void CloseAssistant()
    {
        // Closing through the setter also stamps lastPopupCloseTimestamp, so a reopen that follows
        // at once is debounced.
        IsFloatingIconPopupMenuOpen = false;
        assistantViewModel.CloseAssistant();
    }

    private bool IsSubmenuVisibilityChangeSlowEnough(bool doOpen)
    {
        if (doOpen)
        {
            // A null timestamp lets the first open through; otherwise more than 150 ms must have
            // passed since the last close.
            return lastPopupCloseTimestamp is null || DateTimeOffset.Now - lastPopupCloseTimestamp > TimeSpan.FromMilliseconds(150);
        }

        lastPopupCloseTimestamp = DateTimeOffset.Now;
        return true;
    }

    /// <summary>
    /// Source app name and text length are read from the assistant's info at publish time; none of
    /// the callers here pass a write style or position, so those stay null.
    /// </summary>
    private void SendStatistic(AssistantStatistic.Action action, AssistantStatistic.DeactivationTrigger deactivationTrigger = AssistantStatistic.DeactivationTrigger.None, WriteStyle? selectedWriteStyle = null, int? writeStylePosition = null)
    {
        eventPublisher.Publish(new AssistantStatistic(action)
        {
            SourceProcessName = assistantViewModel.DisplayAssistantInfo.SourceAppName,
            SourceTextLength = assistantViewModel.DisplayAssistantInfo.Text.Length,
            AssistantDeactivationTrigger = deactivationTrigger,
            SelectedWriteStyle = selectedWriteStyle,
            WriteStylePosition = writeStylePosition,
        });
    }
}

/*
 * Watches focused external UI elements for a text selection and shows or hides the floating
 * assistant chip next to it. After StartAssistant, the assistant preference and the
 * foreground-blocked state are combined into one on/off signal; turning on subscribes to sampled
 * automation focus events, and turning off drops that subscription and hides the chip. Each
 * sampled event passes through CheckForTextSelection, which either hides the chip or builds a
 * DisplayAssistantInfo for ShowAssistant. lastDisplayAssistantInfo records the chip currently
 * shown, and ICurrentAssistantLocation is kept in step with it so other code can read the chip's
 * position and visibility.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Models.Blacklist;
using DeepL.Models.OptionsHandling;
using DeepL.ViewModels.Assistant.Display;
using DeepL.ViewModels.Assistant.Popup;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.Utilities.Automation;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Native.ActiveWindow;
using DeepL.Utilities.Scheduling;

namespace DeepL.ViewModels.Assistant;

internal sealed class AssistantListener : ViewModelBase, IAssistantListener, IDisposable, IContainerInstance
{
    private readonly CompositeDisposable compositeDisposable = new();
    private readonly IInstancePreferencesHandling instancePreferencesHandling;
    private readonly IAutomationManager automationManager;
    private readonly IForegroundBlockedObserver foregroundBlockedObserver;
    private readonly IDisplayAssistantView displayAssistantView;
    private readonly IAssistantLocationResolver assistantLocationResolver;
    private readonly IActiveWindowProvider activeWindowProvider;
    private readonly IAssistantBlacklistHandling assistantBlacklistHandling;
    private readonly IAutomationClickTrigger automationClickTrigger;
    private readonly ICurrentAssistantLocation currentAssistantLocation;
    private readonly IAssistantUsageSpecification assistantUsageSpecification;
    private readonly IHaveBackgroundScheduler haveBackgroundScheduler;
    private bool isStarted;
    private bool isActive;
    /// <summary>
    /// The info of the chip currently shown, or null when none is shown; ShowAssistant and
    /// HideAssistant keep it and currentAssistantLocation consistent.
    /// </summary>
    private DisplayAssistantInfo? lastDisplayAssistantInfo;

    public bool IsActive
    {
        get => isActive;
        private set => SetAndRaisePropertyChanged(ref isActive, value);
    }

    /// <summary>
    /// Holds the current focus subscription; assigning a new value disposes the previous one, so at
    /// most one subscription is ever live.
    /// </summary>
    private readonly SerialDisposable observeExternalUiElementsDisposable = new();

    public AssistantListener(
        IAutomationManager automationManager,
        IForegroundBlockedObserver foregroundBlockedObserver,
        IInstancePreferencesHandling instancePreferencesHandling,
        IHaveBackgroundScheduler haveBackgroundScheduler,
        IDisplayAssistantView displayAssistantView,
        IAssistantLocationResolver assistantLocationResolver,
        IActiveWindowProvider activeWindowProvider,
        IAssistantBlacklistHandling assistantBlacklistHandling,
        IAutomationClickTrigger automationClickTrigger,
        IMainWindowActivationObserver mainWindowActivationObserver,
        IMainWindowFocusedObserver mainWindowFocusedObserver,
        ICurrentAssistantLocation currentAssistantLocation,
        IAssistantUsageSpecification assistantUsageSpecification
    )
    {
        this.automationManager = automationManager;
        this.foregroundBlockedObserver = foregroundBlockedObserver;
        this.instancePreferencesHandling = instancePreferencesHandling;
        this.haveBackgroundScheduler = haveBackgroundScheduler;
        this.displayAssistantView = displayAssistantView;
        this.assistantLocationResolver = assistantLocationResolver;
        this.activeWindowProvider = activeWindowProvider;
        this.assistantBlacklistHandling = assistantBlacklistHandling;
        this.automationClickTrigger = automationClickTrigger;
        this.currentAssistantLocation = currentAssistantLocation;
        this.assistantUsageSpecification = assistantUsageSpecification;

        observeExternalUiElementsDisposable.DisposeLaterBy(compositeDisposable);

        // Only true values pass, so activating or focusing the main window hides the chip while
        // deactivation is ignored.
        mainWindowActivationObserver
            .ObserveMainWindowActivation.Where(activated => activated)
            .SelectUnit()
            .Merge(mainWindowFocusedObserver.ObserveMainWindowFocused.Where(focused => focused).SelectUnit())
            .Subscribe(_ => HideAssistant())
            .DisposeLaterBy(compositeDisposable);
    }

    public void StartAssistant()
    {
        // Guards against stacking a second preference subscription, which would start and stop
        // observation twice per change.
        if (isStarted)
        {
            // StartAssistant should only be called once
            return;
        }

        isStarted = true;

        // Use the assistant if it is enabled in the settings and the user is not in a blocked foreground window (e.g. online game)
        instancePreferencesHandling
            .ObserveAssistantChanges.Prepend(instancePreferencesHandling.UseAssistant)
            .CombineLatest(
                foregroundBlockedObserver.ObserveForegroundBlocked,
                (useAssistant, foregroundBlocked) => useAssistant && !foregroundBlocked
            )
            .DistinctUntilChanged()
            .ObserveOn(haveBackgroundScheduler.BackgroundScheduler)
            .Subscribe(UpdateObservation)
            .DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// IsActive follows the setting rather than shouldObserve, so a blocked foreground window
    /// pauses observation without showing the assistant as inactive.
    /// </summary>
    private void UpdateObservation(bool shouldObserve)
    {
        // Set activity state
        IsActive = instancePreferencesHandling.UseAssistant;

        // Start or stop observing
        if (shouldObserve)
        {
            if (!TryStartObservingTextSelection())
            {
                // Automation is not supported
                IsActive = false;
                // Writing the preference back to false makes the failure persist in the settings
                // rather than only in IsActive.
                instancePreferencesHandling.UseAssistant = false;
            }
        }
        else
        {
            StopObservingTextSelection();
            HideAssistant();
        }
    }

    private bool TryStartObservingTextSelection()
    {
        // Focus events are dropped while the left button is held, which is mid-selection, and when
        // usage is not allowed. Sample passes on at most the latest event per 200 ms. The active
        // window handle is read when the sampled event is handled, not when focus changed.
        observeExternalUiElementsDisposable.Disposable = automationManager
            .ObserveExternalElementFocus.Where(_ => !automationClickTrigger.IsLeftMouseButtonPressed)
            .Where(_ => assistantUsageSpecification.IsAllowed())
            .Sample(TimeSpan.FromMilliseconds(200))
            .Subscribe(e => CheckForTextSelection(e, activeWindowProvider.ActiveWindow.WindowHandle));
        automationManager.IsObserving = true;
        // Read back after setting, because the manager may not accept observation; false tells
        // UpdateObservation that automation is unsupported.
        return automationManager.IsObserving;
    }

    private void StopObservingTextSelection()
    {
        observeExternalUiElementsDisposable.Disposable = null;
        automationManager.IsObserving = false;
    }

    private void CheckForTextSelection(IExternalUiElement? focusedExternalUiElement, IntPtr sourceApplicationWindowHandle)
    {
        // A missing or whitespace-only selection, a selection without a bounding box, or a
        // blacklisted source process all mean no chip should be visible.
        if (
            focusedExternalUiElement?.TextSelection is not { } textSelection
            || string.IsNullOrWhiteSpace(textSelection)
            || focusedExternalUiElement.FullTextSelectionBoundingBox is not { } fullTextSelectionBoundingBox
            || assistantBlacklistHandling.IsProcessAssistantBlacklisted(focusedExternalUiElement.SourceProcess)
        )
        {
            HideAssistant();
            return;
        }

        var (assistantX, assistantY) =
            assistantLocationResolver.DetermineAssistantLocation(
                fullTextSelectionBoundingBox,
                focusedExternalUiElement.TextSelectionBoundingBoxParts
            );

        var displayAssistantInfo = new DisplayAssistantInfo
        {
            Text = textSelection,
            X = assistantX,
            Y = assistantY,
            IsScreenCoordinates = true,
            SourceAppName = focusedExternalUiElement.SourceProcess.DisplayName ?? string.Empty,
            SourceProcessId = focusedExternalUiElement.SourceProcessId,
            SourceApplicationWindowHandle = sourceApplicationWindowHandle
        };

        // Compared with the type's Equals, so repeated samples of an unchanged selection at the
        // same place leave the existing chip alone instead of re-showing it.
        if (Equals(lastDisplayAssistantInfo, displayAssistantInfo))
        {
            // Same text selection, show nothing
            return;
        }

        ShowAssistant(displayAssistantInfo);
    }

    private void ShowAssistant(DisplayAssistantInfo displayAssistantInfo)
    {
        // Hiding first ensures only one chip view is open at a time.
        if (lastDisplayAssistantInfo is not null)
        {
            // Close an existing assistant
            HideAssistant();
        }

        // Register the new assistant
        lastDisplayAssistantInfo = displayAssistantInfo;
        currentAssistantLocation.X = displayAssistantInfo.X;
        currentAssistantLocation.Y = displayAssistantInfo.Y;
        currentAssistantLocation.IsVisible = true;
        displayAssistantView.Show(displayAssistantInfo);
    }

    private void HideAssistant()
    {
        // The view is hidden only if a chip was registered, but the shared location is reset on
        // every call.
        if (lastDisplayAssistantInfo is not null)
        {
            lastDisplayAssistantInfo = null;
            displayAssistantView.Hide();
        }

        // The Assistant chip is hidden
        currentAssistantLocation.X = null;
        currentAssistantLocation.Y = null;
        currentAssistantLocation.IsVisible = false;
    }

    public void Dispose()
    {
        // Observation is switched off on the automation manager before the subscriptions are
        // disposed.
        StopObservingTextSelection();
        compositeDisposable.Dispose();
    }
}

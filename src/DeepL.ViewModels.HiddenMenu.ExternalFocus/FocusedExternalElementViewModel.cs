/*
 * Mirrors the externally focused UI element reported by the automation manager into bindable
 * properties for a diagnostic view: bounding boxes, selection, selected text, supported patterns
 * and process name. Updates come from two sources, both moved onto the main scheduler: each
 * focus-change event, and a one-second poll that re-reads the same element while the main window
 * is active. Both paths end in UpdateData, which reads the single shared focusedExternalUiElement
 * field. IsObserving forwards to the automation manager but will not switch observation off while
 * the assistant preference is on. Dispose stops observation and ends both subscriptions.
 */
using System.Reactive.Disposables;
using System.Reactive.Linq;
using DeepL.Utilities;
using DeepL.Utilities.Automation;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Helper;
using DeepL.Models.OptionsHandling;
using DeepL.ViewModels.MainWindow.Display;
// ReSharper disable UnusedPropertyBackingField.Global

namespace DeepL.ViewModels.HiddenMenu.ExternalFocus;

internal class FocusedExternalElementViewModel : ViewModelBase, IFocusedExternalElementViewModel
{
    private readonly CompositeDisposable compositeDisposable = new CompositeDisposable();
    private AutomationBoundingBox controlAutomationBoundingBox = AutomationBoundingBox.Empty;
    private AutomationBoundingBox selectionAutomationBoundingBox = AutomationBoundingBox.Empty;
    private AutomationBoundingBox[] selectionBoundingBoxParts = Array.Empty<AutomationBoundingBox>();
    private string focusedElementDescription = string.Empty;
    private string selectedText = string.Empty;
    private string sourceAppName = string.Empty;
    private string supportedPatterns = string.Empty;
    private readonly IAutomationManager automationManager;
    private readonly IInstancePreferencesHandling instancePreferencesHandling;
    private bool isAssistantVisible;
    private bool isSelectionVisible;
    private bool isControlValid;
    /// <summary>
    /// The last element reported by a focus event, or null when nothing is focused. Every poll tick
    /// reads it again.
    /// </summary>
    private IExternalUiElement? focusedExternalUiElement;

    public string FocusedElementDescription { get => focusedElementDescription; private set => SetAndRaisePropertyChanged(ref focusedElementDescription, value, () => FocusedElementDescription); }
    public string SourceAppName { get => sourceAppName; private set => SetAndRaisePropertyChanged(ref sourceAppName, value, () => SourceAppName); }
    public AutomationBoundingBox ControlAutomationBoundingBox { get => controlAutomationBoundingBox; private set => SetAndRaisePropertyChanged(ref controlAutomationBoundingBox, value, () => ControlAutomationBoundingBox); }
    public bool IsControlValid { get => isControlValid; private set => SetAndRaisePropertyChanged(ref isControlValid, value, () => IsControlValid); }
    public bool IsAssistantVisible { get => isAssistantVisible; private set => SetAndRaisePropertyChanged(ref isAssistantVisible, value, () => IsAssistantVisible); }
    public bool IsSelectionVisible { get => isSelectionVisible; private set => SetAndRaisePropertyChanged(ref isSelectionVisible, value, () => IsSelectionVisible); }
    public AutomationBoundingBox FullSelectionAutomationBoundingBox { get => selectionAutomationBoundingBox; private set => SetAndRaisePropertyChanged(ref selectionAutomationBoundingBox, value, () => FullSelectionAutomationBoundingBox); }
    public AutomationBoundingBox[] SelectionBoundingBoxParts { get => selectionBoundingBoxParts; private set => SetAndRaisePropertyChanged(ref selectionBoundingBoxParts, value, () => SelectionBoundingBoxParts); }
    public string SelectedText { get => selectedText; private set => SetAndRaisePropertyChanged(ref selectedText, value, () => SelectedText); }
    public string SupportedPatterns { get => supportedPatterns; private set => SetAndRaisePropertyChanged(ref supportedPatterns, value, () => SupportedPatterns); }

    public bool IsObserving
    {
        get => automationManager.IsObserving;
        set
        {
            // Nothing happens when the requested state already matches.
            if (automationManager.IsObserving != value)
            {
                // A request to stop observing is ignored while UseAssistant is set, so observation
                // stays on. A request to start observing always passes.
                if (!value && instancePreferencesHandling.UseAssistant)
                {
                    return;
                }
                automationManager.IsObserving = value;
            }
        }
    }

    public FocusedExternalElementViewModel(IAutomationManager automationManager,
                                           IHaveMainScheduler haveMainScheduler,
                                           IInstancePreferencesHandling instancePreferencesHandling,
                                           IMainWindowActivationObserver mainWindowActivationObserver)
    {
        this.automationManager = automationManager;
        this.instancePreferencesHandling = instancePreferencesHandling;
        // Reads the current element once so the properties are filled before the first focus event
        // arrives.
        OnFocusedExternalUiElementChanged(automationManager.FocusedExternalUiElement);
        // The focus events are moved to the main scheduler, so property change notifications for
        // the bound view are raised there.
        automationManager.ObserveExternalElementFocus.ObserveOn(haveMainScheduler.MainScheduler)
                         .Subscribe(OnFocusedExternalUiElementChanged)
                         .DisposeLaterBy(compositeDisposable);

        // The interval ticks on a timer thread, and the Where filter runs there. Ticks while the
        // main window is inactive are dropped rather than queued. The remaining ticks refresh the
        // element's data on the main scheduler.
        Observable.Interval(TimeSpan.FromSeconds(1)).Where(_ => mainWindowActivationObserver.IsMainWindowActive)
                  .ObserveOn(haveMainScheduler.MainScheduler)
                  .Subscribe(_ => UpdateData())
                  .DisposeLaterBy(compositeDisposable);
    }

    /// <summary>
    /// Swaps in the new element, or null, and refreshes immediately instead of waiting for the next
    /// poll tick.
    /// </summary>
    private void OnFocusedExternalUiElementChanged(IExternalUiElement? newElement)
    {
        focusedExternalUiElement = newElement;
        UpdateData();
    }

    private void UpdateData()
    {
        // The assistant shows for any focused element, but the control counts as valid only when
        // its text is editable.
        IsAssistantVisible = focusedExternalUiElement != null;
        IsControlValid = focusedExternalUiElement is { IsTextEditable: true };
        if (focusedExternalUiElement != null)
        {
            ControlAutomationBoundingBox = DetermineControlBoundingBox(focusedExternalUiElement);
            IsSelectionVisible = focusedExternalUiElement.HasTextSelection;
            // Falls back to Empty both when there is no selection and when the element reports no
            // full selection box.
            FullSelectionAutomationBoundingBox = IsSelectionVisible ? (focusedExternalUiElement.FullTextSelectionBoundingBox ?? AutomationBoundingBox.Empty) : AutomationBoundingBox.Empty;
            SelectionBoundingBoxParts = focusedExternalUiElement.TextSelectionBoundingBoxParts;
            SelectedText = IsSelectionVisible ? focusedExternalUiElement.TextSelection : string.Empty;
            SupportedPatterns = string.Join(", ", focusedExternalUiElement.SupportedPatternIds);
        } else
        {
            // Every property is reset to empty, so the view does not keep showing data from the
            // previously focused element.
            IsSelectionVisible = false;
            FullSelectionAutomationBoundingBox = AutomationBoundingBox.Empty;
            SelectionBoundingBoxParts = Array.Empty<AutomationBoundingBox>();
            ControlAutomationBoundingBox = AutomationBoundingBox.Empty;
            SelectedText = string.Empty;
            SupportedPatterns = string.Empty;
        }
        // The null-conditional chain yields an empty string when nothing is focused.
        SourceAppName = focusedExternalUiElement?.SourceProcess.ProcessName ?? string.Empty;
        FocusedElementDescription = focusedExternalUiElement?.ToString() ?? string.Empty;
    }

    /// <summary>
    /// If the element's own box is narrower or shorter than 10, the parent's box is used instead.
    /// For example, a 200 by 4 box gives the parent's box. When GetParent returns null, the
    /// element's own small box is returned.
    /// </summary>
    private AutomationBoundingBox DetermineControlBoundingBox(IExternalUiElement externalUiElement)
    {
        // Sometimes the external elements bounding box is empty but the parents is a valid bounding box.
        if (externalUiElement.AutomationBoundingBox.Width < 10 || externalUiElement.AutomationBoundingBox.Height < 10)
        {
            return (externalUiElement.GetParent() ?? externalUiElement).AutomationBoundingBox;
        }

        return externalUiElement.AutomationBoundingBox;
    }

    /// <summary>
    /// Sets the manager directly, so unlike the IsObserving setter it is not blocked by the
    /// UseAssistant preference. Observation stops before the subscriptions are disposed.
    /// </summary>
    public void Dispose()
    {
        automationManager.IsObserving = false;
        compositeDisposable.Dispose();
    }
}

/*
 * Notifying snapshot of a UI element focused in another app: description, app name, validity,
 * assistant and selection visibility, and automation bounding boxes for the control, the whole
 * selection and its parts. It also exposes the selected text and supported patterns, with
 * IsObserving settable.
 */
using System.ComponentModel;
using DeepL.Utilities.Automation;

namespace DeepL.ViewModels.HiddenMenu.ExternalFocus;

public interface IFocusedExternalElementViewModel : INotifyPropertyChanged
{
    string FocusedElementDescription { get; }

    string SourceAppName { get; }

    AutomationBoundingBox ControlAutomationBoundingBox { get; }

    bool IsControlValid { get; }

    bool IsAssistantVisible { get; }

    bool IsSelectionVisible { get; }

    AutomationBoundingBox FullSelectionAutomationBoundingBox { get; }

    AutomationBoundingBox[] SelectionBoundingBoxParts { get; }

    string SelectedText { get; }

    string SupportedPatterns { get; }

    bool IsObserving { get; set; }
}

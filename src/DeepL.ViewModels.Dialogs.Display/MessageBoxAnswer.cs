namespace DeepL.ViewModels.Dialogs.Display;

public enum MessageBoxAnswer
{
    Undefined,
    Ok,
    Cancel,
    Yes,
    No,
    Secondary, // revision skew: TranslationHistoryViewModel
    /// <summary>
    /// A member added unassigned after Accepted would equal No.
    /// </summary>
    Accepted = Yes, // revision skew: PreferencesViewModel
}

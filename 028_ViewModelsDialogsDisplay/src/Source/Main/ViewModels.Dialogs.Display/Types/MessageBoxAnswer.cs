namespace DeepL.ViewModels.Dialogs.Display;

public enum MessageBoxAnswer
{
    Undefined,
    Ok,
    Cancel,
    Yes,
    No,
    Accepted = Yes, // revision skew: PreferencesViewModel
}

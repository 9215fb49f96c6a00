namespace DeepL.ViewModels.MiniDeepL.QuickWrite;

/// <summary>Progress of pasting the rewritten text back into the source application.</summary>
public enum MiniDeepLQuickWritePasteState
{
    Unspecified = 0,
    Preparing,
    Pasting,
    Success,
    EditingError,
    Error
}

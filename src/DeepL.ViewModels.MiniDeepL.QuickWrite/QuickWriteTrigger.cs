namespace DeepL.ViewModels.MiniDeepL.QuickWrite;

/// <summary>How the user started a Quick Write action (copy, replace, edit in DeepL).</summary>
public enum QuickWriteTrigger
{
    Unspecified = 0,
    KeyboardShortcut,
    MouseClick
}

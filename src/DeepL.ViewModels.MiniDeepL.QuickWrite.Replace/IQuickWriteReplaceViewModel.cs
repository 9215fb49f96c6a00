namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Replace;

/// <summary>Replaces the selected text in the source application with the rewritten text.</summary>
public interface IQuickWriteReplaceViewModel
{
    Task ReplaceSourceTextAsync(QuickWriteTrigger keyboardShortcut);
}

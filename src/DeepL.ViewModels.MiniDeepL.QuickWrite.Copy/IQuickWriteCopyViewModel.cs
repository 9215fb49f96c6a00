namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Copy;

/// <summary>Copies the rewritten text to the clipboard.</summary>
public interface IQuickWriteCopyViewModel
{
    Task CopyToClipboardAsync(QuickWriteTrigger trigger);
}

using System.Windows.Input;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite.Copy;

/// <summary>Copies the rewritten text to the clipboard.</summary>
public interface IQuickWriteCopyViewModel
{
    ICommand CopyCommand { get; }

    Task CopyToClipboardAsync(QuickWriteTrigger trigger);
}

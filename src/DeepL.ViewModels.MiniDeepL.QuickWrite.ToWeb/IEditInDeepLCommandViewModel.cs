namespace DeepL.ViewModels.MiniDeepL.QuickWrite.ToWeb;

/// <summary>Opens the rewrite in the main window's Write page ("Edit in DeepL").</summary>
public interface IEditInDeepLCommandViewModel
{
    Task OpenInWebAsync(QuickWriteTrigger trigger);
}

/*
 * The page exposes the copy, replace and open-in-DeepL actions as separate view models, together
 * with flags for the style selection and the nudge, and a call that marks the nudge as shown.
 */
using DeepL.ViewModels.MiniDeepL.QuickWrite.Copy;
using DeepL.ViewModels.MiniDeepL.QuickWrite.Replace;
using DeepL.ViewModels.MiniDeepL.QuickWrite.ToWeb;

namespace DeepL.ViewModels.MiniDeepL.QuickWrite;

/// <summary>The Quick Write page of the MiniDeepL popup.</summary>
public interface IQuickWriteMiniDeepLPageViewModel : IMiniDeepLPageViewModel
{
    bool IsStyleSelectionVisible { get; }

    bool ShowNudge { get; }

    IQuickWriteCopyViewModel CopyViewModel { get; }

    IQuickWriteReplaceViewModel ReplaceViewModel { get; }

    IEditInDeepLCommandViewModel OpenInDeepLViewModel { get; }

    void OnNudgeShown();
}

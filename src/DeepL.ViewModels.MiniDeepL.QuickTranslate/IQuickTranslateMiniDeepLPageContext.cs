/*
 * Groups the view models that together make up the quick translate page, so a view can bind to one
 * object. The page view model also acts as the request provider, giving the replace view model the
 * source process, window handle and source text. The page contract adds user tier flags, the text
 * length limit, nudge and highlight flags, and the sign-up, try-pro, login and upgrade commands.
 */
using System.Windows.Input;
using DeepL.ViewModels.ContextualPopup.Display;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Copy;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.ToWeb;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate;

public interface IQuickTranslateMiniDeepLPageContext
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }
    IQuickTranslateMiniDeepLPageViewModel PageViewModel { get; }
    IQuickTranslateTargetLanguageViewModel TargetLanguageViewModel { get; }
    IQuickTranslateTranslationViewModel TranslationViewModel { get; }
    IQuickTranslateCopyViewModel CopyViewModel { get; }
    IQuickTranslateToWebViewModel ToWebViewModel { get; }
    IQuickTranslateReplaceViewModel ReplaceViewModel { get; }
    IMiniDeepLBlockedForLegalReasonsViewModel BlockedForLegalReasonsViewModel { get; }
}

/// <summary>
/// Minimal read-only view of the popup request, so consumers such as the replace view model depend
/// on less than the whole page view model.
/// </summary>
public interface IQuickTranslateRequestProvider
{
    ContextualPopupRequest Request { get; }
}

public interface IQuickTranslateMiniDeepLPageViewModel : IMiniDeepLPageViewModel, IQuickTranslateRequestProvider
{
    int MaxTextLength { get; }

    bool IsAnonymousUser { get; }
    bool IsFreeUser { get; }
    bool IsProUser { get; }
    /// <summary>
    /// Paired with OnNudgeShown below.
    /// </summary>
    bool ShowNudge { get; }
    bool HighlightReplace { get; }

    ICommand ShowSignUpCommand { get; }
    ICommand ShowTryProCommand { get; }
    ICommand ShowLoginCommand { get; }
    ICommand UpgradeCommand { get; }

    /// <summary>
    /// Called by the view once the nudge has been displayed.
    /// </summary>
    void OnNudgeShown();
}

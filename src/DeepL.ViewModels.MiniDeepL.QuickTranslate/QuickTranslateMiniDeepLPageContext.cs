/*
 * Gathers into one object the view models that the quick-translate page binds to. Six are injected
 * and exposed unchanged. The replace view model is built in the constructor from the mini window's
 * request. The blocked-for-legal-reasons view model has to be supplied through an object
 * initializer.
 */
using DeepL.Utilities.DI;
using DeepL.Models.ContextualPopup;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Copy;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.TargetLanguage;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Replace;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.ToWeb;
using DeepL.ViewModels.MiniDeepL.QuickTranslate.Translation;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.MiniDeepL.QuickTranslate;

internal sealed class QuickTranslateMiniDeepLPageContext : IQuickTranslateMiniDeepLPageContext
{
    public QuickTranslateMiniDeepLPageContext(
        IQuickTranslateMiniDeepLPageViewModel pageViewModel,
        IQuickTranslateTargetLanguageViewModel targetLanguageViewModel,
        ICurrentTextsViewModel currentTextsViewModel,
        IQuickTranslateTranslationViewModel translationViewModel,
        IQuickTranslateCopyViewModel copyViewModel,
        IQuickTranslateToWebViewModel toWebViewModel,
        IQuickTranslateReplaceViewModelFactory replaceViewModelFactory,
        IMiniDeepLViewModel miniDeepLViewModel)
    {
        this.PageViewModel = pageViewModel;
        this.TargetLanguageViewModel = targetLanguageViewModel;
        this.CurrentTextsViewModel = currentTextsViewModel;
        this.TranslationViewModel = translationViewModel;
        this.CopyViewModel = copyViewModel;
        this.ToWebViewModel = toWebViewModel;
        
        // The factory gets the request that the mini window holds at the moment this context is
        // constructed, so that request should already be in place when the context is resolved.
        this.ReplaceViewModel = replaceViewModelFactory.Create(miniDeepLViewModel.Request);
    }

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }
    public IQuickTranslateMiniDeepLPageViewModel PageViewModel { get; }
    public IQuickTranslateTargetLanguageViewModel TargetLanguageViewModel { get; }
    public IQuickTranslateTranslationViewModel TranslationViewModel { get; }
    public IQuickTranslateCopyViewModel CopyViewModel { get; }
    public IQuickTranslateToWebViewModel ToWebViewModel { get; }
    public IQuickTranslateReplaceViewModel ReplaceViewModel { get; }
    /// <summary>
    /// Because this property is required, any code that creates this class must set it in an object
    /// initializer or the code will not compile. Being init-only, it cannot be reassigned
    /// afterwards.
    /// </summary>
    public required IMiniDeepLBlockedForLegalReasonsViewModel BlockedForLegalReasonsViewModel { get; init; }
}

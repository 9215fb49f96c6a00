/*
 * Bundles the three view models that the Translator tab's WebView needs into one constructor
 * argument, which WebView also uses as its DataContext.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.Translator.Bridge;
using DeepL.ViewModels.Translator.Browser;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.Translator;

public interface IWebViewContext
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }
    ITextTranslatorViewModel TextTranslatorViewModel { get; }
    ITextTranslatorPromotionBannerViewModel PromotionViewModel { get; }
}

/// <summary>
/// Each primary-constructor argument is stored in a get-only property, so the references cannot
/// change after construction.
/// </summary>
internal sealed class WebViewContext(
    ICurrentTextsViewModel currentTextsViewModel,
    ITextTranslatorViewModel textTranslatorViewModel,
    ITextTranslatorPromotionBannerViewModel promotionViewModel
) : IWebViewContext, IContainerInstance
{
    public ICurrentTextsViewModel CurrentTextsViewModel { get; } = currentTextsViewModel;
    public ITextTranslatorViewModel TextTranslatorViewModel { get; } = textTranslatorViewModel;
    public ITextTranslatorPromotionBannerViewModel PromotionViewModel { get; } = promotionViewModel;
}

/*
 * A bundle of view models used as the DataContext of DocTransWebView: current localized texts, the
 * doc-trans view model and the promotion banner view model. The same instances are passed in
 * through the constructor and exposed read-only.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.DocTrans;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.DocTrans;

/// <summary>
/// Exposing all three as one object lets XAML bindings and code-behind reach them through a single
/// context.
/// </summary>
public interface IDocTransWebViewContext
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }
    IDocTransViewModel DocTransViewModel { get; }
    IDocumentTranslatePromotionBannerViewModel PromotionViewModel { get; }
}


[Injectable(Lifetime = Lifetime.Singleton)]
internal sealed class DocTransWebViewContext : IDocTransWebViewContext
{
    public ICurrentTextsViewModel CurrentTextsViewModel { get; }
    public IDocTransViewModel DocTransViewModel { get; }
    public IDocumentTranslatePromotionBannerViewModel PromotionViewModel { get; }


    /// <summary>
    /// The properties are get-only and are set only here, so the references never change after
    /// construction.
    /// </summary>
    public DocTransWebViewContext(ICurrentTextsViewModel currentTextsViewModel, IDocTransViewModel docTransViewModel, IDocumentTranslatePromotionBannerViewModel promotionViewModel)
    {
        CurrentTextsViewModel = currentTextsViewModel;
        DocTransViewModel = docTransViewModel;
        PromotionViewModel = promotionViewModel;
    }
}

/*
 * Gathers the four view models under fixed property names, which form the first segment of every
 * binding path in ImageTranslationControl.
 */
using DeepL.Utilities.DI;
using DeepL.ViewModels.ImageTranslation;
using DeepL.ViewModels.ImageTranslation.Banners;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.Views.ImageTranslation;

// What the main window's Image tab binds to.
internal sealed class ImageTranslationControlContext(
    ICurrentTextsViewModel currentTextsViewModel,
    IImageTranslationViewModel imageTranslationViewModel,
    IImageTranslationPromotionBannerViewModel promotionBannerViewModel,
    IImageTranslationProUserBannerViewModel proUserBannerViewModel) : IContainerInstance
{
    /// <summary>
    /// These names are part of string paths such as ImageTranslationViewModel.IsOcrAvailable, so
    /// renaming one leaves those bindings unresolved without a compile error.
    /// </summary>
    public ICurrentTextsViewModel CurrentTextsViewModel { get; } = currentTextsViewModel;
    public IImageTranslationViewModel ImageTranslationViewModel { get; } = imageTranslationViewModel;
    public IImageTranslationPromotionBannerViewModel PromotionBannerViewModel { get; } = promotionBannerViewModel;
    public IImageTranslationProUserBannerViewModel ProUserBannerViewModel { get; } = proUserBannerViewModel;
}

/*
 * Contract for the image-translation tab's promotion banner: its visibility and link text are
 * announced through property changes, with commands to dismiss it or open Pro.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace DeepL.ViewModels.ImageTranslation.Banners;

public interface IImageTranslationPromotionBannerViewModel : INotifyPropertyChanged
{
    bool IsPromotionBannerVisible { get; }
    string PromotionHyperlinkText { get; }
    ICommand OnCloseCommand { get; }
    ICommand OpenProCommand { get; }

    void SendDisplayedStatistic();
}

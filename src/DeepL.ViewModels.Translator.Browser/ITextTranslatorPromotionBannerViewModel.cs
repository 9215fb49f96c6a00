/*
 * Bindable state and commands for the Translator tab's upgrade banner, with change notifications
 * for its visibility and link text.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace DeepL.ViewModels.Translator.Browser;

public interface ITextTranslatorPromotionBannerViewModel : INotifyPropertyChanged
{
    bool IsPromotionBannerVisible { get; }
    string PromotionHyperlinkText { get; }
    ICommand OnCloseCommand { get; }
    ICommand OpenProCommand { get; }
    void SendDisplayedStatistic();
}

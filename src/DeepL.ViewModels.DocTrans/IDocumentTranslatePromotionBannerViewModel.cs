/*
 * Contract a banner view binds to: visibility, link text, close and open commands, and a display
 * statistic call.
 */
using System.ComponentModel;
using System.Windows.Input;

#nullable enable

namespace DeepL.ViewModels.DocTrans;

public interface IDocumentTranslatePromotionBannerViewModel: INotifyPropertyChanged
{
    public bool IsPromotionBannerVisible { get; }
    public string PromotionHyperlinkText { get; }
    public ICommand OnCloseCommand { get; }
    public ICommand OpenProCommand { get; }
    public void SendDisplayedStatistic();
}

/*
 * A view can bind to the banner's visibility, with change notifications, along with its close and
 * open commands and a display statistic call.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace DeepL.ViewModels.Write;

public interface IWritePromotionBannerViewModel : INotifyPropertyChanged {
    bool IsPromotionBannerVisible { get; }
    ICommand OnCloseCommand { get; }
    ICommand OpenWriteProCommand { get; }

    void SendDisplayedStatistic();
}

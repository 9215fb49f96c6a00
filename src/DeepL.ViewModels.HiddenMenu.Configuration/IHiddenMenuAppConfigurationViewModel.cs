/*
 * Exposes configuration settings in an observable collection, alongside a parameterless Refresh
 * entry point.
 */
using System.Collections.ObjectModel;

namespace DeepL.ViewModels.HiddenMenu.Configuration;

public interface IHiddenMenuAppConfigurationViewModel
{
    ObservableCollection<IHiddenMenuAppConfigurationSettingViewModel> Settings { get; }

    void Refresh();
}

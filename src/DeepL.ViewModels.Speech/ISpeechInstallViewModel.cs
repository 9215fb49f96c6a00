/*
 * Contract for the voice installation dialog. It exposes the title, the view mode, the install
 * step and error text, the commands for settings, help, install and cancel, and calls for
 * statistics and for cancelling.
 */
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;
using System.ComponentModel;
using System.Windows.Input;

namespace DeepL.ViewModels.Speech;

public interface ISpeechInstallViewModel : INotifyPropertyChanged
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }

    string Title { get; }

    bool IsMinimalView { get; }

    bool CanStartInstall { get; }

    ICommand OpenWindowsLanguageSettingsCommand { get; }

    ICommand OpenMicrosoftSupportCenterCommand { get; }

    ICommand CancelInstallCommand { get; }

    ICommand InstallCommand { get; }

    SpeechInstallStep InstallStep { get; }

    string ErrorMessage { get; }

    UiString WindowsSettingsText { get; }

    /// <summary>
    /// Meant to be called once when the view opens, to publish its opened statistic.
    /// </summary>
    void SendOpenedStatistic();

    void CancelInstallation();
}

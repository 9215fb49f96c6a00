/*
 * Contract for the dialog that offers to restart the app as administrator. Response holds the
 * user's choice, and SendResponseStatistic reports it once the dialog closes.
 */
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;
using System.Windows.Input;

namespace DeepL.ViewModels.Speech;

public interface ISpeechRestartAsAdminViewModel
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }

    string Title { get; }

    ICommand OpenWindowsLanguageSettingsCommand { get; }

    ICommand OpenMicrosoftSupportCenterCommand { get; }

    ICommand RestartAppCommand { get; }

    SpeechRestartAsAdminResponseViewModel Response { get; }

    UiString WindowsSettingsText { get; }

    void SendOpenedStatistic();

    void SendResponseStatistic();
}

/*
 * Contract for the dialog shown when no voice exists for a language, with a message, a help
 * command and a statistics call.
 */
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;
using System.Windows.Input;

namespace DeepL.ViewModels.Speech;

public interface ISpeechNotAvailableViewModel
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }

    string LanguageNotAvailableMessage { get; }

    ICommand VisitMicrosoftSupportCenterCommand { get; }

    void SendOpenedStatistic();
}

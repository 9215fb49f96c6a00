/*
 * Declares the opt-in prompt's surface: localized texts, commands to enable, disable or visit the
 * help center, the chosen Response, and a method that sends an opened statistic.
 */
using System.Windows.Input;
using DeepL.ViewModels.TranslationHistory.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.TranslationHistory;

public interface ITranslationHistoryOptInViewModel
{
    ICurrentTextsViewModel CurrentTextsViewModel { get; }

    ICommand EnableCommand { get; }

    ICommand DisableCommand { get; }

    ICommand VisitHelpCenterCommand { get; }

    TranslationHistoryOptInResponse Response { get; }

    void SendOpenedStatistic();
}

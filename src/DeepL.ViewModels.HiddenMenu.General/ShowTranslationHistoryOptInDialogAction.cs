/*
 * Adds a diagnostic menu entry that opens the translation history consent opt-in dialog through a
 * lambda that calls Show each time.
 */
using DeepL.ViewModels.TranslationHistory.Display;

namespace DeepL.ViewModels.HiddenMenu.General;

internal class ShowTranslationHistoryOptInDialogAction : IShowDialogAction
{
    public ShowTranslationHistoryOptInDialogAction(IDisplayTranslationHistoryOptInDialog displayTranslationHistoryOptInDialog)
    {
        Action = () => displayTranslationHistoryOptInDialog.Show();
    }

    public string Caption { get; } = "Translation History Consent Opt-in";

    public Action Action { get; }
}

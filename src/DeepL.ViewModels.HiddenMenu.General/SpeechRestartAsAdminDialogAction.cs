/*
 * Adds a diagnostic menu entry that opens the speech restart-as-admin view, using the culture that
 * is current when the action runs.
 */
using System.Globalization;
using DeepL.ViewModels.Speech.Display;

namespace DeepL.ViewModels.HiddenMenu.General;

public class SpeechRestartAsAdminDialogAction : IShowDialogAction
{
    public SpeechRestartAsAdminDialogAction(IDisplaySpeechRestartAsAdminView displaySpeechView)
    {
        Action = () => displaySpeechView.Show(CultureInfo.CurrentCulture);
    }

    public string Caption { get; } = "Speech Restart As Admin View";

    public Action Action { get; }
}

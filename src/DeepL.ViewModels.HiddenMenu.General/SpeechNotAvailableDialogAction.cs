/*
 * Adds a diagnostic menu entry that opens the speech-not-available view, using the culture that is
 * current when the action runs.
 */
using System.Globalization;
using DeepL.ViewModels.Speech.Display;

namespace DeepL.ViewModels.HiddenMenu.General;

public class SpeechNotAvailableDialogAction : IShowDialogAction
{
    public SpeechNotAvailableDialogAction(IDisplaySpeechNotAvailableView displayView)
    {
        Action = () => displayView.Show(CultureInfo.CurrentCulture);
    }

    public string Caption { get; } = "Speech Not Available View";

    public Action Action { get; }
}

/*
 * Adds a diagnostic menu entry that opens the speech install view in Initial mode. The current
 * culture is read each time the action runs.
 */
using System.Globalization;
using DeepL.ViewModels.Speech.Display;

namespace DeepL.ViewModels.HiddenMenu.General;

public class SpeechInstallViewDialogAction : IShowDialogAction
{
    public SpeechInstallViewDialogAction(IDisplaySpeechInstallView displaySpeechInstallView)
    {
        Action = () => displaySpeechInstallView.Show(CultureInfo.CurrentCulture, SpeechInstallViewMode.Initial);
    }

    public string Caption { get; } = "Speech Install View";

    public Action Action { get; }
}

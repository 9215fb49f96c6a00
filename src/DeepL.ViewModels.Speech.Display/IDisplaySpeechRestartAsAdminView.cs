/*
 * Contract for a view that asks about restarting as administrator and returns the choice.
 */
using System.Globalization;

namespace DeepL.ViewModels.Speech.Display;

public interface IDisplaySpeechRestartAsAdminView
{
    SpeechRestartAsAdminResponse Show(CultureInfo language);
}

/*
 * Contract for a view that offers speech installation for a language.
 */
using System.Globalization;

namespace DeepL.ViewModels.Speech.Display;

public interface IDisplaySpeechInstallView
{
    void Show(CultureInfo language, SpeechInstallViewMode installViewMode);
}

/*
 * Contract for a view that reports speech as unavailable for a language.
 */
using System.Globalization;

namespace DeepL.ViewModels.Speech.Display;

public interface IDisplaySpeechNotAvailableView
{
    void Show(CultureInfo language);
}

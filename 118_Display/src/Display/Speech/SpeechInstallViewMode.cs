using System.Diagnostics.CodeAnalysis;

namespace DeepL.ViewModels.Speech.Display;

[ExcludeFromCodeCoverage]
public enum SpeechInstallViewMode
{
    CompleteInfo,
    Minimal,
}

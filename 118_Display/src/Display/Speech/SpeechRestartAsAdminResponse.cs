using System.Diagnostics.CodeAnalysis;

namespace DeepL.ViewModels.Speech.Display;

[ExcludeFromCodeCoverage]
public enum SpeechRestartAsAdminResponse
{
    Cancel,
    Restart,
}

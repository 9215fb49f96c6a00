[assembly:DeepL.Utilities.DI.DependencyInjectionRegistration(typeof(DeepL.Utilities.Audio.IAudioService), typeof(DeepL.Utilities.Audio.NAudioService))]

namespace DeepL.Utilities.Audio;

internal class AssemblyInfo
{
}

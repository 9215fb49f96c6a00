namespace DeepL.Models.OptionsHandling;

public interface IVoiceInstallationHandling
{
    // The language code of a voice to install at the next start (set when the installation needs a restart as admin).
    string? InstallVoiceAtStartup { get; set; }
}

/*
 * Maps a WindowsSettingsPage to an ms-settings URI. SpeechLanguageSettings equals Speech, so it
 * also yields ms-settings:speech. Any other value falls back to ms-settings:system.
 */
namespace DeepL.ViewModels.Dialogs.Display;

public static class WindowsSettingsPageExtensions
{
    public static string ToWindowsSettingsUrl(this WindowsSettingsPage page) => page switch
    {
        WindowsSettingsPage.Speech => "ms-settings:speech",
        _ => "ms-settings:system"
    };
}

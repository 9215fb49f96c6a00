namespace DeepL.Models.OptionsHandling;

public interface IHiddenMenuConfigurationHandling
{
    /// <summary>
    /// Resets user settings. Which settings count is left to the implementation.
    /// </summary>
    void ResetUserSettings();
}

/*
 * Gives access to the settings chosen for the current run.
 */
namespace DeepL.ViewModels.Settings;

public interface IGetSettings
{
    ISettings Get();
}

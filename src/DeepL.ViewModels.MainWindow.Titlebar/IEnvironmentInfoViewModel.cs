/*
 * Read-only contract for environment details: a visibility flag, server and URL strings, and admin
 * and country flags.
 */
namespace DeepL.ViewModels.MainWindow.Titlebar
{
    public interface IEnvironmentInfoViewModel
    {
        bool IsEnvironmentInfoVisible { get; }
        string Server { get; }
        string TextTranslatorUrl { get; }
        bool IsAdmin { get; }
        bool IsProCountry { get; }
    }
}

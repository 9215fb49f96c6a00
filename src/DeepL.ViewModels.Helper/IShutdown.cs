/*
 * Shuts the application down.
 */
namespace DeepL.ViewModels.Helper;

public interface IShutdown
{
    void ShutdownApplication();
}

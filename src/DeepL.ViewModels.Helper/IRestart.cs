/*
 * Restarts the application, by default with RestartAdminMode.NonAdmin.
 */
namespace DeepL.ViewModels.Helper;

public interface IRestart
{
    void Restart(RestartAdminMode restartAdminMode = RestartAdminMode.NonAdmin);
}

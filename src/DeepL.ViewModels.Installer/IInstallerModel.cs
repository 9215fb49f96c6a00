/*
 * Installer contract that adds first-run and update state, restart, first-run routine, removal and
 * update checks to the autorun members it inherits.
 */
using DeepL.ViewModels.Helper;
using ZeroInstall.Model;

namespace DeepL.ViewModels.Installer;

public interface IInstaller : IAutoRunRepository
{
    bool IsFirstRun { get; }

    bool IsUpdateActive { get; }

    bool IsUpdateAvailable { get; }

    string UpdatedToVersion { get; }

    bool CanRestart { get; }

    void Restart(RestartAdminMode restartAdminMode);

    void DoFirstRunRoutine();

    void OnRemoval();

    void CheckForUpdates();

    void WaitUntilUpdateComplete();
}

/*
 * Removes the app: it asks any running instance to close over IPC, waits three seconds, then runs
 * the installer's removal step and exits the process with code 2 if that step fails. The IPC
 * facade is built by chaining three factories from the instance id, and a failed send is only
 * logged so removal still goes ahead.
 */
using System;
using System.Threading.Tasks;
using DeepL.Utilities.Ipc;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Program;
using DeepL.ViewModels.Installer;
using DeepL.ViewModels.Messages;
using DeepL.ViewModels.Statistics;

namespace DeepL.Views;

internal class AppRemovalContext : IAppRemovalContext
{
    private readonly IInstaller installer;
    private readonly Func<string, IpcPipeConfig> ipcPipeConfigFactory;
    private readonly Func<IpcPipeConfig, IpcPipeFactory> ipcPipeFactoryFactory;
    private readonly Func<IpcPipeFactory, IpcFacade> ipcFacadeFactory;
    private readonly Func<string[], InterProcessCallMessage> interProcessCallMessageFactory;
    private readonly ILogger logger;

    public AppRemovalContext(IInstaller installer,
        StatisticHub statisticHub,
        Func<string, IpcPipeConfig> ipcPipeConfigFactory,
        Func<IpcPipeConfig, IpcPipeFactory> ipcPipeFactoryFactory,
        Func<IpcPipeFactory, IpcFacade> ipcFacadeFactory,
        Func<string[], InterProcessCallMessage> interProcessCallMessageFactory,
        ILogger logger)
    {
        this.installer = installer;
        this.ipcPipeConfigFactory = ipcPipeConfigFactory;
        this.ipcPipeFactoryFactory = ipcPipeFactoryFactory;
        this.ipcFacadeFactory = ipcFacadeFactory;
        this.interProcessCallMessageFactory = interProcessCallMessageFactory;
        this.logger = logger;
        logger.Info("Created AppRemovedContext");
    }

    public void Run(string applicationInstanceId)
    {
        logger.Info("Stopping running deepl app (if any)");
        SendAppCloseSignal(applicationInstanceId);
        logger.Info("Wait for stop");
        // Blocks the calling thread for a fixed 3 seconds; the other instance sends no
        // confirmation that it stopped.
        Task.Delay(TimeSpan.FromSeconds(3)).GetAwaiter().GetResult();

        logger.Info("Beginning running app removal");
        // True means removal failed; Environment.Exit(2) then ends the process at once with that
        // code, while on success Run returns normally.
        if (DoInstallerRemovals())
        {
            Environment.Exit(2);
        }
    }

    private void SendAppCloseSignal(string applicationInstanceId)
    {
        var ipcFacade =
            ipcFacadeFactory(ipcPipeFactoryFactory(ipcPipeConfigFactory(applicationInstanceId))
            );
        try
        {
            // The message carries the removal CLI flag as its only argument.
            ipcFacade.WriteMessage(
                interProcessCallMessageFactory([CliFlags.OnRemovalCliFlag])
            );
        }
        catch (Exception e)
        {
            logger.Warning("Error during ipcfacade removal. Warning: {Exception}",
                e);
            //ignore
        }
    }

    /// <summary>
    /// Returns true on failure so the caller can exit with an error code; the exception is logged
    /// and swallowed.
    /// </summary>
    private bool DoInstallerRemovals()
    {
        try
        {
            installer.OnRemoval();
            return false;
        }
        catch (Exception e)
        {
            logger.Error("Error during removal [zeroinstall]. Error: {Exception}",
                e);
            return true;
        }
    }
}

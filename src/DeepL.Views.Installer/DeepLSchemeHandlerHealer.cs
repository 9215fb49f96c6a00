using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Utilities.Constants;
using DeepL.Utilities.DI;
using DeepL.Utilities.Registry;
using DeepL.Utilities.Logging;
using ZeroInstall.Client;
using ZeroInstall.Model;
using FileSystem = DeepL.Utilities.FileSystem.IFileSystem;

namespace DeepL.Views.Installer;

/// <summary>
/// Heals a broken <c>deepl:</c> URI protocol handler we register via 0install.
/// <para>
/// When the effective (HKCU-over-HKLM) handler command is missing or its target does not exist
/// on disk, this class repairs the state once per session:
/// <list type="number">
/// <item>If the machine-wide HKLM handler is valid and 0install tracks a per-user integration,
/// the per-user integration is removed so the HKLM handler applies.</item>
/// <item>Otherwise the app is integrated per user with all desktop-integration categories.</item>
/// </list>
/// </para>
/// </summary>
internal sealed class DeepLSchemeHandlerHealer : IDeepLSchemeHandlerHealer, IContainerInstance
{
    /// <summary>The URI protocol scheme we register for 0install (<c>deepl</c>).</summary>
    private static readonly string ProtocolScheme = new Uri(AppConstants.OidcRedirectUrl).Scheme;

    /// <summary>
    /// Subkey (relative to the <c>HKCU</c>/<c>HKLM</c> root) holding the
    /// scheme-handler command for <see cref="ProtocolScheme"/>
    /// (<c>Software\Classes\deepl\shell\open\command</c>).
    /// </summary>
    private static readonly string CommandKeyPath = $"Software\\Classes\\{ProtocolScheme}\\shell\\open\\command";

    /// <summary>Thread-safe container for a scheme-handler command.</summary>
    private sealed record HandlerInfo(
        string Command,
        string TargetPath,
        bool TargetExists
    );

    private readonly IRegistryManager registryManager;
    private readonly IZeroInstallClient zeroInstallClient;
    private readonly FileSystem fileSystem;
    private readonly ILogger logger;

    /// <remarks>
    /// Ensures the heal is attempted at most once per session.
    /// </remarks>
    private int healAttempted;

    public DeepLSchemeHandlerHealer(
        IRegistryManager registryManager, 
        IZeroInstallClient zeroInstallClient, 
        FileSystem fileSystem, 
        ILogger logger
    )
    {
        this.registryManager = registryManager;
        this.zeroInstallClient = zeroInstallClient;
        this.fileSystem = fileSystem;
        this.logger = logger;
    }

    /// <summary>
    /// Detects and repairs a broken <c>deepl:</c> handler once per session.
    /// Runs off the UI thread and never throws.
    /// </summary>
    public Task HealIfBrokenAsync(FeedUri feedUri, CancellationToken cancellationToken = default)
    {
        return Task.Run(() => HealCoreAsync(feedUri, cancellationToken), cancellationToken);
    }

    private async Task HealCoreAsync(FeedUri feedUri, CancellationToken cancellationToken)
    {
        if (Interlocked.Exchange(ref healAttempted, 1) == 1)
        {
            logger.Debug("'{Scheme}' protocol handler heal already attempted this session; skipping", ProtocolScheme);
            return;
        }

        try
        {
            var perUser = ReadHandler(RegistrySpace.User);

            var machine = ReadHandler(RegistrySpace.LocalMachine);
            var active = perUser ?? machine;
            if (active is null)
            {
                logger.Info("'{Scheme}' protocol handler is not registered in HKCU or HKLM; healing via 0install integrate", ProtocolScheme);
                // Fall through to Heal with active == null, which will just register per-user
            }
            else if (active.TargetExists)
            {
                logger.Info(
                    "'{Scheme}' protocol handler is healthy (target '{Target}' exists); nothing to do",
                    ProtocolScheme, active.TargetPath);
                return;
            }
            else
            {
                logger.Warning(
                    "'{Scheme}' protocol handler is broken: effective command '{Command}' points at missing target '{Target}'",
                    ProtocolScheme, active.Command, active.TargetPath);
            }

            cancellationToken.ThrowIfCancellationRequested();

            await HealAsync(feedUri, machine, cancellationToken).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            logger.Info("'{Scheme}' protocol handler heal was cancelled", ProtocolScheme);
        }
        catch (Exception ex)
        {
            // Best effort: never block or crash startup / the updater
            logger.Error("'{Scheme}' protocol handler heal failed: {Exception}", ProtocolScheme, ex);
        }
    }

    private async Task HealAsync(FeedUri feedUri, HandlerInfo? machine, CancellationToken cancellationToken)
    {
        if (machine is { TargetExists: true } && IsTrackedPerUser(feedUri))
        {
            logger.Info(
                "Healing '{Scheme}': removing stale per-user 0install integration (valid HKLM fallback present)",
                ProtocolScheme);
            zeroInstallClient.Remove(feedUri);
            logger.Info("'{Scheme}' protocol handler healed via 0install remove", ProtocolScheme);
            return;
        }

        cancellationToken.ThrowIfCancellationRequested();
        logger.Info(
            "Healing '{Scheme}': re-integrating per-user 0install desktop integration",
            ProtocolScheme);
        await zeroInstallClient.IntegrateAsync(feedUri, ZeroInstallCategories.All).ConfigureAwait(false);
        logger.Info("'{Scheme}' protocol handler healed via 0install integrate", ProtocolScheme);
    }

    /// <summary>
    /// Whether Zero Install is currently tracking the per-user integration for
    /// <paramref name="feedUri"/>.
    /// </summary>
    private bool IsTrackedPerUser(FeedUri feedUri)
        => zeroInstallClient.GetIntegration(feedUri, machineWide: false).Count > 0;

    /// <summary>
    /// The <c>deepl:</c> handler command registered in the given registry hive space.
    /// Returns <c>null</c> when that space has no handler command at all.
    /// </summary>
    private HandlerInfo? ReadHandler(RegistrySpace space)
    {
        var command = registryManager.Get(CommandKeyPath, space).OpenKey(writable: false)?.GetValue(string.Empty) as string;
        if (command is null || string.IsNullOrWhiteSpace(command))
            return null;

        var (path, hasArgs) = ExtractTargetPath(command);
        var targetExists = (path.Length > 0 && fileSystem.IsFileExists(path)) || hasArgs;
        return new HandlerInfo(command, path, targetExists);
    }

    /// <summary>
    /// Splits a command line into its target path (as the shell would start) and whether
    /// arguments remain.
    /// </summary>
    private static (string TargetPath, bool HasArgs) ExtractTargetPath(string command)
    {
        command = command.Trim();
        if (command.StartsWith('"'))
        {
            var closing = command.IndexOf('"', startIndex: 1);
            var path = closing > 1 ? command[1..closing] : command.Trim('"');
            return (Environment.ExpandEnvironmentVariables(path), HasArgs: false);
        }

        var space = command.IndexOf(' ');
        if (space < 0)
            return (Environment.ExpandEnvironmentVariables(command), false);

        return (Environment.ExpandEnvironmentVariables(command[..space]), true);
    }
}

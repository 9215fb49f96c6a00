/*
 * Fills the installer section of an outgoing statistic. The install-path state is worked out once,
 * at construction, by a case-insensitive prefix check of the executable directory against the
 * default install directory. Mode, source and the autorun flag are read again on every Enrich
 * call, so they reflect the state when the statistic is built.
 */
using System;
using DeepL.Models.App;
using DeepL.Models.Statistics;

namespace DeepL.ViewModels.Installer;

internal class InstallerEnricher : IStatisticEnricher
{
    private readonly InstallationPathState installationPathState;

    private readonly IAutoRunRepository autoRunRepository;

    private readonly IInstallationModeProvider modeProvider;
    
    private readonly IInstallationSourceManager installationSourceManager;


    public InstallerEnricher(IAppSpecificPaths appSpecificPaths,
        IAutoRunRepository autoRunRepository, IInstallationModeProvider modeProvider,
        IInstallationSourceManager installationSourceManager)
    {
        // Plain case-insensitive prefix match: an executable directory equal to or nested under
        // the default directory counts as DefaultPath, anything else as NotDefaultPath.
        installationPathState = appSpecificPaths.ExecutableDirectory.StartsWith(appSpecificPaths.DefaultZeroInstallDirectory, StringComparison.InvariantCultureIgnoreCase)
            ? InstallationPathState.DefaultPath
            : InstallationPathState.NotDefaultPath;
        this.autoRunRepository = autoRunRepository;
        this.modeProvider = modeProvider;
        this.installationSourceManager = installationSourceManager;
    }

    public void Enrich(Statistic statistic)
    {
        statistic.ClientInformation.InstallerInformation.InstallationPath = installationPathState;
        // Unspecified and Systemwide fall through to Unknown; Portable and SystemwidePerUserLink
        // share values with User and Maschine, so they map the same way as those.
        statistic.ClientInformation.InstallerInformation.InstallationMode = modeProvider.InstallationMode switch
        {
            InstallationMode.None => Models.Statistics.InstallationMode.NoAdmin,
            InstallationMode.Maschine => Models.Statistics.InstallationMode.Machine,
            InstallationMode.User => Models.Statistics.InstallationMode.User,
            _ => Models.Statistics.InstallationMode.Unknown
        };

        // Exact, case-sensitive comparison with "msstore"; any other value, including null, is
        // reported as OfflineExe.
        statistic.ClientInformation.InstallerInformation.InstallationSource =
            installationSourceManager.InstallationSource == "msstore" ? InstallationSource.MsStore : InstallationSource.OfflineExe;
        statistic.ClientInformation.InstallerInformation.IsAutorunEnabled = autoRunRepository.IsAutorunEnabled;
    }
}

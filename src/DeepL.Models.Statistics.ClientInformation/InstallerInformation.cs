/*
 * Carries how and where the app is installed, sent as part of each statistic's client information.
 */
using DeepL.Models.App;

namespace DeepL.Models.Statistics.ClientInformation;

public sealed class InstallerInformation
{
    public InstallationPathState InstallationPath { get; set; }
    public InstallationMode InstallationMode { get; set; }
    public InstallationSource InstallationSource { get; set; }
    public bool IsAutorunEnabled { get; set; }
}

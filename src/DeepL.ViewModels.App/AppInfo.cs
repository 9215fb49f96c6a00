/*
 * Holds the program's version, semantic version, OS version and instance id, and publishes the
 * installed and reinstalled statistics as events. The versions are fixed in the constructor.
 */
using DeepL.Models.App;
using DeepL.Models.InstanceId;
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.Utilities.Extensions;
using DeepL.Views.Version;

namespace DeepL.ViewModels.App;

// dotNetVersionSource: taken as the container passes it; the runtime version is read where shown (hidden menu).
internal sealed class AppInfo : IAppInfo, IAppInfoViewModel, IContainerInstance
{
    private readonly IInstanceIdRepository instanceIdRepository;
    private readonly IEventPublisher eventPublisher;

    public System.Version Version { get; }
    public string SemanticVersion { get; }
    /// <summary>
    /// Read from the repository on every access rather than kept here.
    /// </summary>
    public Guid InstanceId => instanceIdRepository.Id;
    public string OsVersion { get; } = global::System.Environment.OSVersion.Version.ToString();

    public AppInfo(IInstanceIdRepository instanceIdRepository, IDotNetVersionSource dotNetVersionSource, IGetAppVersion getAppVersion, IEventPublisher eventPublisher)
    {
        this.instanceIdRepository = instanceIdRepository;
        this.eventPublisher = eventPublisher;
        // Without a readable version, Version becomes 0.0.0.0. Unless GetSemantic supplies a
        // value, SemanticVersion is built from Version, so neither ends up null.
        Version = getAppVersion.Get() ?? new System.Version(0, 0, 0, 0);
        SemanticVersion = getAppVersion.GetSemantic() ?? Version.ToSemanticVersionString();
    }

    public void PublishInstalledStatistic() => eventPublisher.Publish(new InstalledStatistic());

    public void PublishReinstalledStatistic() => eventPublisher.Publish(new ReinstalledStatistic());
}

namespace DeepL.ViewModels.App;

// The program's version and instance id, and the install statistics the installer sends.
public interface IAppInfoViewModel
{
    System.Version Version { get; }
    Guid InstanceId { get; }
    void PublishInstalledStatistic();
    void PublishReinstalledStatistic();
}

namespace DeepL.Models.App;

// Version and identity of the running program.
public interface IAppInfo
{
    System.Version Version { get; }
    string SemanticVersion { get; }
    Guid InstanceId { get; }
    string OsVersion { get; }
}

namespace DeepL.Views.Version;

// The program assembly's version and its informational (semantic) version.
public interface IGetAppVersion
{
    System.Version? Get();
    string? GetSemantic();
}

namespace DeepL.ViewModels.App;

// The version of the .NET runtime the program runs on.
public interface IDotNetVersionSource
{
    System.Version GetVersion();
}

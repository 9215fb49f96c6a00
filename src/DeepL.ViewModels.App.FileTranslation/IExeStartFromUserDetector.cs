namespace DeepL.ViewModels.App.FileTranslation;

// True when the user started the program's exe file directly instead of through its launcher.
public interface IExeStartFromUserDetector
{
    bool IsAppStartedViaExeFileFromUser { get; }
}

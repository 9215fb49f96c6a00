namespace DeepL.ViewModels.Dialogs.Display;

public interface IDisplayWritableFolderDialog
{
    public enum AskFirst
    {
        AsNormal,
        AsError,
        // revision skew: the files-and-translation preferences name the plain choice SelectedFolder
        SelectedFolder = AsNormal
    }
    
    string Show(AskFirst askFirst, string? startDirectory = null);
}

namespace DeepL.ViewModels.Dialogs.Display;

public interface IDisplayWritableFolderDialog
{
    public enum AskFirst
    {
        AsNormal,
        AsError
    }
    
    string Show(AskFirst askFirst, string? startDirectory = null);
}

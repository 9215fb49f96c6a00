namespace DeepL.ViewModels.Close;

// The close dialog's answer and whether the user asked to remember it.
public sealed class CloseDialogResult(CloseDialogAnswer answer, bool checkBoxIsChecked)
{
    public CloseDialogAnswer Answer { get; } = answer;
    public bool SaveChoice { get; } = checkBoxIsChecked;
}

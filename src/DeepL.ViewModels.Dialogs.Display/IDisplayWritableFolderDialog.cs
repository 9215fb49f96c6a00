/*
 * Asks for a folder and returns its path. AskFirst sets how the first prompt is presented.
 */
namespace DeepL.ViewModels.Dialogs.Display;

public interface IDisplayWritableFolderDialog
{
    public enum AskFirst
    {
        AsNormal,
        AsError,
        /// <summary>
        /// Has the same value as AsNormal, so the two compare equal.
        /// </summary>
        SelectedFolder = AsNormal, // revision skew: FilesAndTranslationPreferencesPageViewModel
    }
    
    string Show(AskFirst askFirst, string? startDirectory = null);
}

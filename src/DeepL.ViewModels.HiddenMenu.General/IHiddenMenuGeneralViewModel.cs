/*
 * Contract for a general tools tab. Folder-opening and dialog-showing entries are each offered as
 * an observable list of caption-plus-delegate actions, a nullable selection and a command, so a
 * view may have nothing selected. Other commands reset first-start and user settings, open the
 * log, prune translation history, send a sample crash report and force a garbage collection. Still
 * others copy or refresh identifiers and tokens, whose current values are exposed as strings.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DeepL.ViewModels.HiddenMenu.General;

public interface IHiddenMenuGeneralViewModel
{
    ObservableCollection<IOpenFolderAction> OpenFolderActions { get; }
    IOpenFolderAction? SelectedOpenFolderAction { get; set; }
    ICommand OpenFolderCommand { get; }

    ObservableCollection<IShowDialogAction> ShowDialogActions { get; }
    IShowDialogAction? SelectedShowDialogAction { get; set; }
    ICommand ShowDialogCommand { get; }

    ICommand ResetIsFirstStartCommand { get; }
    ICommand ResetUserSettingsCommand { get; }
    ICommand OpenLogFileCommand { get; }
    ICommand RemoveOldTranslationHistoryItemsCommand { get; }
    ICommand SendExampleSentryCrashReportCommand { get; }
    ICommand CopyUserIdCommand { get; }

    string InstanceId { get; }

    string SessionId { get; }
    ICommand CopySessionIdCommand { get; }

    string RefreshToken { get; }

    string AccessToken { get; }
    string AccessTokenExpiryDate { get; }
    ICommand CopyAccessTokenCommand { get; }
    ICommand RefreshAccessTokenCommand { get; }
    ICommand InvalidateAccessTokenCommand { get; }

    ICommand GcCollectCommand { get; }
    string DotNetVersion { get; }
}

public interface IOpenFolderAction
{
    string Caption { get; }
    Action Action { get; }
}

public interface IShowDialogAction
{
    string Caption { get; }
    Action Action { get; }
}

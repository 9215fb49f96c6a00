/*
 * Records one step in the speech feature's dialogs and installation flow, paired with the language
 * it concerns as a CultureInfo.
 */
using System.Globalization;

namespace DeepL.Models.Statistics.Domain;

public class SpeechStatistic(CultureInfo language, SpeechStatistic.SpeechAction action) : Statistic
{
    /// <summary>
    /// The members after InstallationError are separate values, not aliases. For example,
    /// SpeechInstall_InstallationFailed does not equal InstallationError, so code that compares
    /// against one name will not match the other.
    /// </summary>
    public enum SpeechAction
    {
        NotAvailableDialogShown,
        RestartAsAdminDialogShown,
        RestartClicked,
        RestartCancelClicked,
        InstallDialogShown,
        InstallClicked,
        InstallCancelClicked,
        InstallationCancelled,
        InstallationSuccessful,
        InstallationError,
        SpeechInstall_InstallationCanceled, SpeechInstall_InstallationFailed,
        SpeechInstall_InstallationSucceeded, SpeechInstall_PageShown,
        SpeechInstall_PageShown_UserClickCancelInstall, SpeechInstall_PageShown_UserClickInstall,
        SpeechNotAvailable_NotAvailable_Shown, SpeechRestartAsAdmin_ClickedCancel,
        SpeechRestartAsAdmin_ClickedRestart, SpeechRestartAsAdmin_Shown,
    }

    /// <summary>
    /// The constructor assigns the culture directly, without validation.
    /// </summary>
    public CultureInfo Language { get; } = language;
    public SpeechAction Action { get; } = action;
}

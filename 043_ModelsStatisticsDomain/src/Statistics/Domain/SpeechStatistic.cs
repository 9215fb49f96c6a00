using System.Globalization;

namespace DeepL.Models.Statistics.Domain;

public class SpeechStatistic(CultureInfo language, SpeechStatistic.SpeechAction action) : Statistic
{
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
        InstallationError
    }

    public CultureInfo Language { get; } = language;
    public SpeechAction Action { get; } = action;
}

/*
 * Plays text aloud and, when a voice is missing, routes the user to the right dialog. Speak stops
 * any current speech, then checks the language status. If the voice is installed it speaks and
 * keeps the handle. Otherwise ShowDialogs runs on the main scheduler: a missing voice shows the
 * unavailable dialog, while an uninstalled voice offers a restart as administrator to non-admins
 * and shows the install dialog to admins. A chosen restart stores the language for startup, saves
 * translator state, then restarts elevated. After that restart, ResumeDialogsIfAdmin shows the
 * install dialog in its icon-only mode.
 */
using DeepL.Models.Localization;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Scheduling;
using DeepL.Utilities.Shell;
using DeepL.Utilities.Speech;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Speech.Display;
using DeepL.ViewModels.Translator.Bridge;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace DeepL.ViewModels.Speech;

internal sealed class SpeechPlayer : ISpeechPlayer
{
    private readonly ISpeechManager speechManager;
    private readonly ICultures cultures;
    private readonly IDisplaySpeechNotAvailableView displaySpeechNotAvailableView;
    private readonly IDisplaySpeechRestartAsAdminView displaySpeechRestartAsAdminView;
    private readonly IDisplaySpeechInstallView displaySpeechInstallView;
    private readonly ICurrentAdminStatus currentAdminStatus;
    private readonly IRestart restart;
    private readonly IHaveMainScheduler haveMainScheduler;
    private readonly Lazy<ITextTranslatorBridge> translatorBridge;
    private readonly ILogger logger;
    private readonly IVoiceInstallationHandling voiceInstallationHandling;

    /// <summary>
    /// The handle of the speech last started. StopSpeak and IsSpeaking use it, and it is null when
    /// nothing has been started or after a stop.
    /// </summary>
    private ISpeaking? lastSpeaking;

    public SpeechPlayer(
        ISpeechManager speechManager,
        ICultures cultures,
        IDisplaySpeechNotAvailableView displaySpeechNotAvailableView,
        IDisplaySpeechRestartAsAdminView displaySpeechRestartAsAdminView,
        IDisplaySpeechInstallView displaySpeechInstallView,
        ICurrentAdminStatus currentAdminStatus,
        IRestart restart,
        IHaveMainScheduler haveMainScheduler,
        Lazy<ITextTranslatorBridge> translatorBridge,
        IVoiceInstallationHandling voiceInstallationHandling,
        ILogger logger)
    {
        this.speechManager = speechManager;
        this.cultures = cultures;
        this.displaySpeechNotAvailableView = displaySpeechNotAvailableView;
        this.displaySpeechRestartAsAdminView = displaySpeechRestartAsAdminView;
        this.displaySpeechInstallView = displaySpeechInstallView;
        this.currentAdminStatus = currentAdminStatus;
        this.restart = restart;
        this.haveMainScheduler = haveMainScheduler;
        this.translatorBridge = translatorBridge;
        this.logger = logger;
        this.voiceInstallationHandling = voiceInstallationHandling;
    }

    public void Speak(SpeakRequest speakRequest)
    {
        // Stops any running speech first, so two utterances never overlap, even when the new
        // request only leads to a dialog.
        StopSpeak();
        var speakerLanguageStatus = speechManager.GetSpeakerLanguageStatus(speakRequest.Language);
        if (speakerLanguageStatus == SpeakerLanguageStatus.Installed)
        {
            var speaker = speechManager.GetSpeaker(speakRequest.Language);
            if (speaker != null)
            {
                lastSpeaking = speaker.Speak(speakRequest.Text, speakRequest.Rate);
                return;
            }
        }

        // Reached when a voice is missing, or when the status is Installed but no speaker is
        // returned. In that second case the Installed branch of ShowDialogs does nothing.
        ShowDialogs(speakRequest.Language, speakerLanguageStatus, isResumed: false);
    }

    /// <summary>
    /// Used after an elevated restart. It assumes NotInstalled and passes isResumed, so only an
    /// admin process gets the icon-only install view.
    /// </summary>
    public void ResumeDialogsIfAdmin(CultureInfo language)
    {
        if (currentAdminStatus.AdminStatus is AdminStatus.Admin)
        {
            ShowDialogs(language, SpeakerLanguageStatus.NotInstalled, isResumed: true);
        }
    }

    private void ShowDialogs(CultureInfo language, SpeakerLanguageStatus status, bool isResumed)
    {
        // The dialogs are scheduled on the main scheduler and not awaited, so Speak returns before
        // any dialog is shown.
        haveMainScheduler.MainScheduler.ScheduleAsync(async () =>
        {
            switch (status)
            {
                case SpeakerLanguageStatus.NotAvailable:
                    displaySpeechNotAvailableView.Show(language);
                    break;
                case SpeakerLanguageStatus.NotInstalled:
                    // A non-admin who declines the restart gets nothing further, because the else
                    // branch needs admin status. Any other admin status shows no dialog.
                    if (currentAdminStatus.AdminStatus is AdminStatus.NotAdmin
                        && displaySpeechRestartAsAdminView.Show(language) is SpeechRestartAsAdminResponse.Restart)
                    {
                        await SaveStateAndTryRestartAsync(language);
                    }
                    else if (currentAdminStatus.AdminStatus is AdminStatus.Admin)
                    {
                        // Example: a restart resumed through ResumeDialogsIfAdmin gets OnlyIcon,
                        // while a direct Speak call by an admin gets
                        // WithTextInstallAndIndependent.
                        displaySpeechInstallView.Show(language, isResumed
                            ? SpeechInstallViewMode.OnlyIcon
                            : SpeechInstallViewMode.WithTextInstallAndIndependent);
                    }

                    break;
                case SpeakerLanguageStatus.Installed:
                    break;
            }
        });
    }

    private async Task SaveStateAndTryRestartAsync(CultureInfo language)
    {
        try
        {
            // The language name, such as fr-FR, is stored before saving and restarting, so the
            // elevated process knows which voice to install.
            voiceInstallationHandling.InstallVoiceAtStartup = language.Name;
            await translatorBridge.Value.SaveStateFromTranslatorAsync();
            restart.Restart(RestartAdminMode.AsAdmin);
        }
        catch (Exception exc)
        {
            // If saving or restarting throws, the stored language is cleared, so a later startup
            // does not try to install it.
            voiceInstallationHandling.InstallVoiceAtStartup = null;
            logger.Error("Exception during trying to restart app: {Exception}", exc);
        }
    }

    public bool IsSpeakerInstalled(string languageCode)
    {
        // Returns false when the code cannot be resolved to a culture, as well as when the voice
        // is not installed.
        return cultures.TryResolveLanguageCode(languageCode, out var language) && IsSpeakerInstalled(language);
    }

    public bool IsSpeakerInstalled(CultureInfo language)
    {
        var status = speechManager.GetSpeakerLanguageStatus(language);
        return status == SpeakerLanguageStatus.Installed;
    }

    public bool IsSpeaking()
    {
        // False when nothing was started or the last speech has finished.
        return lastSpeaking is { IsSpeaking: true };
    }

    public void StopSpeak()
    {
        if (IsSpeaking())
        {
            // Only a speech still running is cancelled and dropped. A finished handle stays in
            // lastSpeaking until the next Speak replaces it.
            lastSpeaking?.Cancel();
            lastSpeaking = null;
        }
    }

    public void Dispose()
    {
        StopSpeak();
    }
}

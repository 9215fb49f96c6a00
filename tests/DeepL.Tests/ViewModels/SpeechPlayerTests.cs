using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using DeepL.Models.Oidc.Api;
using DeepL.Persistence.Option.Handling;
using DeepL.Tests.ViewModels.Browser;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.Utilities.Shell;
using DeepL.Utilities.Speech;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.Localization;
using DeepL.ViewModels.Speech;
using DeepL.ViewModels.Speech.Display;
using DeepL.ViewModels.Translator.Bridge;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels;

// Listen: SpeechPlayer as the container joins it. At the edges: the OS voices, the admin check, the restart,
// the speech windows and the translator page.
public sealed class SpeechPlayerTests : IDisposable
{
    /// <summary>
    /// CultureInfo formats as "de-DE" in the strings recorded by the fake windows.
    /// </summary>
    private static readonly CultureInfo german = CultureInfo.GetCultureInfo("de-DE");
    private readonly string directory = Directory.CreateTempSubdirectory("deepl-speech-").FullName;
    /// <summary>
    /// The fakes are shared by every Create call in a test, so a later player sees earlier windows
    /// and answers.
    /// </summary>
    private readonly Voices voices = new();
    private readonly Windows windows = new();

    [Fact]
    public void ListeningWithAVoiceThatIsNotInstalledOpensTheInstallView()
    {
        voices.Status = SpeakerLanguageStatus.NotInstalled;

        Create(AdminStatus.IsAdmin).Speak(new SpeakRequest("Hallo Welt", german, 0));

        Assert.Equal([$"install {german} {SpeechInstallViewMode.WithTextInstallAndIndependent}"], windows.Shown);
    }

    [Fact]
    public void WithoutAdminRightsTheAppRestartsAsAdminAndRemembersTheVoiceToInstall()
    {
        voices.Status = SpeakerLanguageStatus.NotInstalled;
        windows.RestartAnswer = SpeechRestartAsAdminResponse.Restart;
        var restart = new Restarts();
        var translator = TranslatorPage.Create();

        Create(AdminStatus.IsNotAdmin, restart, translator).Speak(new SpeakRequest("Hallo Welt", german, 0));

        Assert.Equal([$"restart as admin {german}"], windows.Shown);
        Assert.Equal([RestartAdminMode.AsAdmin], restart.Modes);
        // The translator state is saved before the restart.
        Assert.True(((TranslatorPage)(object)translator).Calls.ContainsKey(nameof(ITextTranslatorBridge.SaveStateFromTranslatorAsync)));
        // The voice's culture name is stored in the settings file so the next start can resume the
        // install.
        Assert.Equal(german.Name, new VoiceInstallationHandling(OptionsRepositories.Open(directory)).InstallVoiceAtStartup);

        // After the restart as admin the install view opens without asking again.
        Create(AdminStatus.IsAdmin).ResumeDialogsIfAdmin(german);
        // The last entry, because the shared list still holds the restart prompt.
        Assert.Equal($"install {german} {SpeechInstallViewMode.OnlyIcon}", windows.Shown[^1]);
    }

    [Fact]
    public void AnInstalledVoiceSpeaksAndAnUnavailableLanguageSaysSo()
    {
        // The translator page's listen button calls the bound object (its bridge), which hands it to the player.
        var page = new Tabs(AnonymousUser.AnonymousOffline, speechPlayer: Create(AdminStatus.IsAdmin)).TranslatorBridge;
        // An ExpandoObject gives the dynamic object the page passes, with the keys it sends.
        var listen = new ExpandoObject(); // as the page passes it to the bound object
        ((IDictionary<string, object?>)listen)["languageCode"] = german.Name;
        ((IDictionary<string, object?>)listen)["text"] = "Hallo Welt";
        ((IDictionary<string, object?>)listen)["speed"] = 2;
        voices.Status = SpeakerLanguageStatus.Installed;
        Assert.True(page.IsSpeakerInstalled(german.Name));
        page.Speak(listen);
        Assert.Equal(["Hallo Welt"], voices.Spoken);
        Assert.Empty(windows.Shown);

        // An unavailable language shows its view and speaks nothing, so Spoken keeps its single
        // entry.
        voices.Status = SpeakerLanguageStatus.NotAvailable;
        page.Speak(listen);
        Assert.Equal([$"not available {german}"], windows.Shown);
    }

    [Fact]
    public void AFailedInstallationShowsItsErrorAndCanBeTriedAgain()
    {
        voices.InstallFails = true;
        var texts = new CurrentTextsViewModel();
        using var viewModel = new SpeechInstallViewModel(german, SpeechInstallViewMode.WithTextInstallAndIndependent,
            new Cultures(NullLogger.Instance, texts), new FakeCultureInfo(), new NoExternalSites(), voices,
            new EventAggregator(), texts, NullLogger.Instance);

        // The fake returns an already finished task, so the state can be checked right away.
        viewModel.InstallCommand.Execute(null); // the installation completes at once here
        Assert.Equal(SpeechInstallStep.Error, viewModel.InstallStep);
        Assert.Equal(texts.CurrentTexts.install_voice_error, viewModel.ErrorMessage);
        // After an error the install can be started again.
        Assert.True(viewModel.CanStartInstall);

        voices.InstallFails = false;
        viewModel.InstallCommand.Execute(null); // the installation completes at once here
        Assert.Equal(SpeechInstallStep.Installed, viewModel.InstallStep);
    }

    public void Dispose() => Directory.Delete(directory, recursive: true);

    /// <summary>
    /// One Windows fake fills all three view roles. The translator is lazy, so it is only created
    /// if the player asks for it.
    /// </summary>
    private SpeechPlayer Create(AdminStatus adminStatus, Restarts? restart = null, ITextTranslatorBridge? translator = null) =>
        new(voices, new Cultures(NullLogger.Instance, new CurrentTextsViewModel()), windows, windows, windows,
            new Admin(adminStatus), restart ?? new Restarts(), new ImmediateSchedulers(),
            new Lazy<ITextTranslatorBridge>(() => translator ?? TranslatorPage.Create()),
            new VoiceInstallationHandling(OptionsRepositories.Open(directory)), NullLogger.Instance);

    // The Windows voices (System.Speech and the optional features), Windows-only.
    private sealed class Voices : ISpeechManager, ISpeaker, ISpeaking
    {
        /// <summary>
        /// The same status is reported for every language.
        /// </summary>
        public SpeakerLanguageStatus Status { get; set; }
        public bool InstallFails { get; set; }
        public List<string> Spoken { get; } = [];
        public bool IsSpeaking => false;

        public SpeakerLanguageStatus GetSpeakerLanguageStatus(CultureInfo language) => Status;
        /// <summary>
        /// Acts as the speech manager, the speaker and the speaking handle. The rate is ignored.
        /// </summary>
        public ISpeaker? GetSpeaker(CultureInfo language) => this;

        /// <summary>
        /// A faulted task rather than a throw, so the failure surfaces where the task is awaited.
        /// </summary>
        public Task InstallSpeakerAsync(CultureInfo language, CancellationToken cancellationToken) =>
            InstallFails ? Task.FromException(new IOException("installation failed")) : Task.CompletedTask;

        public void RefreshAvailableSpeakers() { }

        public ISpeaking Speak(string text, int rate)
        {
            Spoken.Add(text);
            return this;
        }

        public void Cancel() { }
    }

    // The speech windows (WPF).
    private sealed class Windows : IDisplaySpeechInstallView, IDisplaySpeechNotAvailableView, IDisplaySpeechRestartAsAdminView
    {
        public List<string> Shown { get; } = [];
        /// <summary>
        /// The default declines the restart for tests that do not set an answer.
        /// </summary>
        public SpeechRestartAsAdminResponse RestartAnswer { get; set; } = SpeechRestartAsAdminResponse.Cancel;

        public void Show(CultureInfo language, SpeechInstallViewMode installViewMode) => Shown.Add($"install {language} {installViewMode}");
        public void Show(CultureInfo language) => Shown.Add($"not available {language}");

        /// <summary>
        /// Explicit, because Show(CultureInfo) already exists returning void, and C# cannot
        /// overload on return type alone.
        /// </summary>
        SpeechRestartAsAdminResponse IDisplaySpeechRestartAsAdminView.Show(CultureInfo language)
        {
            Shown.Add($"restart as admin {language}");
            return RestartAnswer;
        }
    }

    private sealed class Admin(AdminStatus status) : ICurrentAdminStatus
    {
        public AdminStatus AdminStatus => status;
        /// <summary>
        /// Throws so any subscription to admin changes fails the test.
        /// </summary>
        public IObservable<AdminStatus> ObserveAdminStatusChanges => throw new NotSupportedException();
    }

    private sealed class Restarts : IRestart
    {
        public List<RestartAdminMode> Modes { get; } = [];
        /// <summary>
        /// Records the mode instead of restarting. The default is NonAdmin, as in the interface.
        /// </summary>
        public void Restart(RestartAdminMode restartAdminMode = RestartAdminMode.NonAdmin) => Modes.Add(restartAdminMode);
    }
}

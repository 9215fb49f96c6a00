using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using DeepL.Models.Oidc;
using DeepL.Models.OptionsHandling;
using DeepL.Models.TranslationHistory;
using DeepL.Persistence.Option.Handling;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.HiddenMenu.UserFeaturesOverride;
using DeepL.ViewModels.Ocr;
using DeepL.ViewModels.Preferences.FilesAndTranslation;
using DeepL.ViewModels.Routing;
using DeepL.ViewModels.Settings;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels;

/// <summary>
/// Dispose deletes the temp folder together with the preferences written into it.
/// </summary>
public sealed class DialogsTests : IDisposable
{
    // The folder browser (WinForms): answers with the next folder of the list and notes how it was asked.
    private sealed class FolderPicks(params string[] picks) : IFolderDialogFactory, IDisplayFolderDialog
    {
        private readonly Queue<string> picks = new(picks);
        public List<(string Description, string? StartFolder)> Asked { get; } = [];

        public IDisplayFolderDialog Create() => this;

        public string Show(string description, string? startFolder = null)
        {
            Asked.Add((description, startFolder));
            return picks.Dequeue();
        }
    }

    private readonly string directory = Directory.CreateTempSubdirectory("deepl-dialogs-").FullName;

    // The OCR engine's languages (Tesseract data): none installed.
    private sealed class NoOcrLanguages : ISupportedOcrLanguages
    {
        public IEnumerable<CultureInfo> SupportedLanguages => [];
    }

    [Fact]
    public void TheDocumentsFolderChosenInThePreferencesIsAskedForAgainUntilItCanBeWrittenTo()
    {
        // Never created, so it fails the writable check and forces a second ask.
        var missingFolder = Path.Combine(directory, "gone");
        // First pick is rejected, second (the test's own folder) is writable: two asks in all.
        var picks = new FolderPicks(missingFolder, directory);
        var texts = new CurrentTextsViewModel();
        var logger = NullLogger.Instance;
        using var preferences = new InstancePreferencesHandling(OptionsRepositories.Open(directory)) { Logger = logger };
        // The saved folder becomes the start folder of the first ask.
        preferences.DocTransSaveFolder = directory;
        var fileSystem = new FileSystem(lines => new IniFile(lines));
        var currentUser = new CurrentUser(new UserFeaturesOverride(), new ServerInformation(new SettingsDto()), logger);
        // The Files & translation page as the container creates it, with the dialog it gets.
        var page = new FilesAndTranslationPreferencesPageViewModel(preferences,
            new DisplayWritableFolderDialog(preferences, picks, texts, fileSystem), Inert.Of<ITranslationHistoryConsent>(), currentUser,
            null!, new EventAggregator(), new ImmediateSchedulers(), new NoOcrLanguages(), null!, new FakeCultureInfo(),
            new CurrentUserFeatures(logger, currentUser), null!, texts, fileSystem);

        page.SelectFolderCommand.Execute(null);

        // The first ask uses the normal description and starts at the saved folder; the retry uses
        // the not-writable text and starts at the rejected folder.
        Assert.Equal([(texts.CurrentTexts.folderDialog_description, directory), (texts.CurrentTexts.folderDialog_notWritable, missingFolder)],
            picks.Asked);
        Assert.Equal(directory, preferences.DocTransSaveFolder);
        Assert.True(page.IsSelectedFolder);
    }

    [Fact]
    public void AMessageBoxAnswersWithTheButtonChosen()
    {
        var buttonInfos = new MessageBoxButtonInfoFactory(new CurrentTextsViewModel());
        var yes = new MessageBoxButtonViewModel(buttonInfos.CreateYes());
        var no = new MessageBoxButtonViewModel(buttonInfos.CreateNo());
        var messageBox = new MessageBoxViewModel(Tuple.Create("Restart?", "DeepL must restart."), [yes, no]);
        var answers = new List<MessageBoxAnswer>();
        messageBox.ObserveAnswer.Subscribe(answers.Add);
        // Before any button is chosen the answer is Undefined.
        Assert.Equal(MessageBoxAnswer.Undefined, messageBox.Answer);

        no.SelectCommand.Execute(null);
        yes.SelectCommand.Execute(null); // the box has closed: no second answer

        Assert.Equal(MessageBoxAnswer.No, messageBox.Answer);
        // The stream emitted once, so the later Yes was ignored rather than emitted and
        // overwritten.
        Assert.Equal([MessageBoxAnswer.No], answers);
    }

    public void Dispose() => Directory.Delete(directory, recursive: true);
}

using System;
using System.Collections.Generic;
using System.IO;
using DeepL.Models.OptionsHandling;
using DeepL.Persistence.Option.Handling;
using DeepL.Utilities.FileSystem;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Dialogs;
using DeepL.ViewModels.Dialogs.Display;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels;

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

    [Fact]
    public void TheWritableFolderDialogAsksAgainUntilTheFolderCanBeWrittenTo()
    {
        var missingFolder = Path.Combine(directory, "gone");
        var picks = new FolderPicks(missingFolder, directory);
        var texts = new CurrentTextsViewModel();
        using var preferences = new InstancePreferencesHandling(OptionsRepositories.Open(directory)) { Logger = NullLogger.Instance };
        preferences.DocTransSaveFolder = directory;
        var dialog = new DisplayWritableFolderDialog(preferences, picks, texts, new FileSystem(lines => new IniFile(lines)));

        Assert.Equal(directory, dialog.Show(IDisplayWritableFolderDialog.AskFirst.AsNormal));
        Assert.Equal([(texts.CurrentTexts.folderDialog_description, directory), (texts.CurrentTexts.folderDialog_notWritable, missingFolder)],
            picks.Asked);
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
        Assert.Equal(MessageBoxAnswer.Undefined, messageBox.Answer);

        no.SelectCommand.Execute(null);
        yes.SelectCommand.Execute(null); // the box has closed: no second answer

        Assert.Equal(MessageBoxAnswer.No, messageBox.Answer);
        Assert.Equal([MessageBoxAnswer.No], answers);
    }

    public void Dispose() => Directory.Delete(directory, recursive: true);
}

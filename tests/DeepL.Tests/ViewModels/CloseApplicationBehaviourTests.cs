using System;
using System.IO;
using DeepL.Models.Close;
using DeepL.Models.OptionsHandling;
using DeepL.Models.Statistics.Domain;
using DeepL.Persistence.Option.Handling;
using DeepL.Utilities.Events;
using DeepL.Utilities.Logging;
using DeepL.ViewModels.Close;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace DeepL.Tests.ViewModels;

/// <summary>
/// Each test gets its own temp settings folder, deleted in Dispose, so a choice remembered by one
/// test never reaches another.
/// </summary>
public sealed class CloseApplicationBehaviourTests : IDisposable
{
    // The close dialog window (WPF): shows the dialog's view model and lets the user answer in it.
    private sealed class AnsweringCloseDialog(Action<ICloseDialogViewModel> answer) : IDisplayCloseDialog
    {
        public int Shown { get; private set; }

        public CloseDialogResult Show()
        {
            Shown++;
            // A new view model for each showing, so an answer given at an earlier showing never
            // carries over to the next.
            var viewModel = new CloseDialogViewModel(new CurrentTextsViewModel());
            answer(viewModel);
            return viewModel.Result;
        }
    }

    private sealed class Shutdown : IShutdown
    {
        public int Calls { get; private set; }
        public void ShutdownApplication() => Calls++;
    }

    private readonly string directory = Directory.CreateTempSubdirectory("deepl-close-").FullName;
    private readonly Shutdown shutdown = new();
    private readonly EventAggregator events = new();

    private (CloseApplicationBehaviour Behaviour, AnsweringCloseDialog Dialog, CloseApplicationHandler Handler) Create(
        Action<ICloseDialogViewModel> answer)
    {
        // The handler saves to this test's folder; anything else opened on the same folder reads
        // what it stored.
        var handler = new CloseApplicationHandler(new GeneralPreferencesHandling(OptionsRepositories.Open(directory)));
        var dialog = new AnsweringCloseDialog(answer);
        return (new CloseApplicationBehaviour(handler, shutdown, dialog, events, NullLogger.Instance), dialog, handler);
    }

    [Fact]
    public void AskingShowsTheDialogAndMinimizeWithRememberIsStoredAsTheClosingBehaviour()
    {
        var (behaviour, dialog, _) = Create(viewModel =>
        {
            viewModel.RememberChoice = true;
            viewModel.MinimizeCommand.Execute(null);
        });
        var windowClosed = 0;
        behaviour.ObserveWindowClose.Subscribe(_ => windowClosed++);

        behaviour.ShowClose();

        Assert.Equal(1, dialog.Shown);
        Assert.Equal(1, windowClosed);
        Assert.Equal(0, shutdown.Calls);
        // A new handling opened on the same folder reads back what was written to disk, not the
        // handler's in-memory value.
        Assert.Equal(ClosingBehavior.KeepApplicationRunning,
            new GeneralPreferencesHandling(OptionsRepositories.Open(directory)).ClosingBehavior);

        // Remembered: the next close asks no more.
        behaviour.ShowClose();
        Assert.Equal(1, dialog.Shown);
        Assert.Equal(2, windowClosed);
    }

    [Fact]
    public void CloseShutsTheAppDownWithoutRememberingTheAnswer()
    {
        var (behaviour, _, handler) = Create(viewModel => viewModel.CloseCommand.Execute(null));
        var quits = 0;
        events.Observe<AppQuitStatistic>().Subscribe(_ => quits++);

        behaviour.ShowClose();

        // One close means exactly one shutdown and one quit statistic.
        Assert.Equal((1, 1), (shutdown.Calls, quits));
        // Without RememberChoice the stored behaviour stays ShowDialog, so the next close asks
        // again.
        Assert.Equal(ClosingBehavior.ShowDialog, handler.ClosingBehavior);
    }

    public void Dispose() => Directory.Delete(directory, recursive: true);
}

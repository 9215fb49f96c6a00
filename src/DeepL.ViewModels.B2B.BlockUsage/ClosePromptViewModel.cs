/*
 * Close-confirmation dialog. Its commands store Yes (close) or No (return) and ask the result
 * handler to close the dialog. When the view closes with Yes, it publishes an app-quit statistic
 * and shuts the application down.
 */
using DeepL.Models.Statistics.Domain;
using DeepL.Utilities.DI;
using DeepL.Utilities.Events;
using DeepL.ViewModels.Helper;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.B2B.BlockUsage;

public class ClosePromptViewModel : ViewModelBase, IContainerInstance, IClosableViewModel
{
    private readonly IEventPublisher eventPublisher;
    private readonly IShutdown shutdown;

    public ClosePromptViewModel(ICurrentTextsViewModel currentTextsViewModel, IEventPublisher eventPublisher, IShutdown shutdown)
    {
        CurrentTextsViewModel = currentTextsViewModel;
        this.eventPublisher = eventPublisher;
        this.shutdown = shutdown;
        CloseCommand = new SimpleCommand(() => SetResult(DialogResult.Yes));
        ReturnCommand = new SimpleCommand(() => SetResult(DialogResult.No));
    }

    public ICurrentTextsViewModel CurrentTextsViewModel { get; }

    /// <summary>
    /// Remains Cancel, the enum's default value, until a command sets it.
    /// </summary>
    public DialogResult Result { get; private set; }

    public SimpleCommand CloseCommand { get; }

    public SimpleCommand ReturnCommand { get; }

    public IDialogClosingHandler ResultHandler { get; set; }

    public void OnViewClosing()
    {
        if (Result == DialogResult.Yes)
        {
            eventPublisher.Publish(new AppQuitStatistic());
            shutdown.ShutdownApplication();
        }
    }

    private void SetResult(DialogResult result)
    {
        Result = result;
        // The handler may be unset, in which case only Result is stored.
        ResultHandler?.Close();
    }
}

public enum DialogResult
{
    Cancel,
    No,
    Yes,
    /// <summary>
    /// This is an alias of Yes, so a comparison against Yes also matches it.
    /// </summary>
    UpgradeSubscriptionClicked = Yes,
}

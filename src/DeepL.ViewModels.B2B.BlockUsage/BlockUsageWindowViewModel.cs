/*
 * Backs the standalone block-usage window. It exposes the shared content view model, a theme flag,
 * a close command that only displays the close prompt, and a close-signal stream. When the content
 * reports a valid login, it emits a close signal and unblocks the main window.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.Utilities.DI;
using DeepL.Utilities.Extensions;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.Theming;

namespace DeepL.ViewModels.B2B.BlockUsage;

public sealed class BlockUsageWindowViewModel : ViewModelBase, IBlockUsageWindowViewModel, IContainerInstance, IDisposable
{
    private readonly IDisplayClosePrompt displayClosePrompt;
    private readonly IUiThemingViewModel themingViewModel;
    private readonly CompositeDisposable compositeDisposable = new();
    /// <summary>
    /// A subject with no replay, fed only from the valid-login subscription.
    /// </summary>
    private readonly Subject<Unit> closeSignals = new();

    public BlockUsageWindowViewModel(
        IDisplayClosePrompt displayClosePrompt,
        IMainWindowBlockStateToggler mainWindowBlockStateToggler,
        IBlockUsageContentViewModel blockUsageContentViewModel,
        IUiThemingViewModel themingViewModel
    )
    {
        BlockUsageContentViewModel = blockUsageContentViewModel;
        this.displayClosePrompt = displayClosePrompt;
        this.themingViewModel = themingViewModel;
        // CloseCommand never closes the window itself; it only displays the close prompt.
        CloseCommand = new SimpleCommand(ShowClosePrompt);
        blockUsageContentViewModel
            .ObserveValidLoginDetected.Subscribe(_ =>
            {
                // The close signal is emitted before the main window is unblocked.
                closeSignals.OnNextUnit();
                mainWindowBlockStateToggler.ToggleBlockState(false);
            })
            .DisposeLaterBy(compositeDisposable);
    }

    public IBlockUsageContentViewModel BlockUsageContentViewModel { get; }

    public bool IsLightTheme => themingViewModel.AppliedTheme == SupportedUiTheme.Light;

    public ICommand CloseCommand { get; }

    public IObservable<Unit> ObserveCloseSignals => closeSignals.AsObservable();

    private void ShowClosePrompt()
    {
        displayClosePrompt.Show();
    }

    public void Dispose()
    {
        compositeDisposable.Dispose();
    }
}

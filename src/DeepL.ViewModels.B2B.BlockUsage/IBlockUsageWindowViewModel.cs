/*
 * Standalone block window contract: the content, a theme flag, a close command and a stream that
 * signals the view to close.
 */
using System.Reactive;
using System.Windows.Input;

namespace DeepL.ViewModels.B2B.BlockUsage;

public interface IBlockUsageWindowViewModel
{
    ICommand CloseCommand { get; }
    IObservable<Unit> ObserveCloseSignals { get; }
    IBlockUsageContentViewModel BlockUsageContentViewModel { get; }

    bool IsLightTheme { get; }
}

/*
 * Block-wall content shared by the window and the wizard page: the current account variant, its
 * action and a valid-login signal.
 */
using System.Reactive;
using System.Windows.Input;

namespace DeepL.ViewModels.B2B.BlockUsage;

public interface IBlockUsageContentViewModel
{
    IBlockAccountViewModel CurrentAccount { get; }

    string ActionCommandText { get; }

    ICommand ActionCommand { get; }
    IObservable<Unit> ObserveValidLoginDetected { get; }
}

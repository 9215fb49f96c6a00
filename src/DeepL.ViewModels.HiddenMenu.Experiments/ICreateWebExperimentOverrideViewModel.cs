/*
 * Contract for a dialog that builds a web experiment override from a name, an id and a variant
 * index. OK and Cancel commands end it, a close-signal stream tells the host to close, and
 * IsCreationAllowed can gate OK. Result is nullable, so callers must handle the case where there
 * is no result.
 */
using System.Reactive;
using DeepL.ViewModels.HiddenMenu.Display;
using DeepL.ViewModels.HiddenMenu.Experiments;

namespace DeepL.ViewModels.HiddenMenu.Experiments;

public interface ICreateWebExperimentOverrideViewModel
{
    IObservable<Unit> ObserveCloseSignals { get; }

    CreateWebExperimentOverrideResult? Result { get; }

    string Name { get; set; }

    int Id { get; set; }

    int SelectedVariantIndex { get; set; }

    bool IsCreationAllowed { get; }
    System.Windows.Input.ICommand CancelCommand { get; }
    System.Windows.Input.ICommand OkCommand { get; }
}

/*
 * Backs a dialog that collects a name, an id and a variant for a new experiment override. OK
 * builds a Result from the current fields and Cancel sets Result to null. Both then emit on the
 * close stream, so the caller subscribes to ObserveCloseSignals and reads Result afterwards, where
 * null means cancelled.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using DeepL.Utilities.ABExperimentation;
using DeepL.ViewModels.Helper;
using DeepL.ViewModels.HiddenMenu.Display;

namespace DeepL.ViewModels.HiddenMenu.Experiments;

internal sealed class CreateWebExperimentOverrideViewModel : ViewModelBase, ICreateWebExperimentOverrideViewModel
{
    /// <summary>
    /// Emits one Unit per OK or Cancel press. It is never completed, so subscribers must stop
    /// listening on their own.
    /// </summary>
    private readonly Subject<System.Reactive.Unit> closeSignals = new Subject<System.Reactive.Unit>();
    private string name = string.Empty;
    /// <summary>
    /// A new override starts with id 1.
    /// </summary>
    private int id = 1;

    public IObservable<System.Reactive.Unit> ObserveCloseSignals => closeSignals.AsObservable();
    public CreateWebExperimentOverrideResult? Result { get; private set; }
    public string Name
    {
        get => name;
        set
        {
            // IsCreationAllowed is re-announced only when the name actually changed, because it
            // depends on the name.
            if (SetAndRaisePropertyChanged(ref name, value, nameof(Name)))
            {
                RaisePropertyChanged(nameof(IsCreationAllowed));
            }
        }
    }
    public int Id
    {
        get => id;
        set
        {
            if (SetAndRaisePropertyChanged(ref id, value, nameof(Id)))
            {
                RaisePropertyChanged(nameof(IsCreationAllowed));
            }
        }
    }
    /// <summary>
    /// Index 1 means variant B. Index 0, or any other index, means A.
    /// </summary>
    public int SelectedVariantIndex { get; set; }
    /// <summary>
    /// Only the name is checked: a null, empty or whitespace-only name blocks creation, while any
    /// id is accepted.
    /// </summary>
    public bool IsCreationAllowed => !string.IsNullOrWhiteSpace(Name);
    public ICommand CancelCommand { get; }
    public ICommand OkCommand { get; }

    public CreateWebExperimentOverrideViewModel()
    {
        CancelCommand = new SimpleCommand(() =>
        {
            Result = null;
            closeSignals.OnNext(System.Reactive.Unit.Default);
        });
        OkCommand = new SimpleCommand(() =>
        {
            // Result is assigned before the close signal, so a subscriber that reacts to the
            // signal sees the final value.
            Result = new CreateWebExperimentOverrideResult(Name, Id, SelectedVariantIndex == 1 ? AbVariant.B : AbVariant.A);
            closeSignals.OnNext(System.Reactive.Unit.Default);
        });
    }
}

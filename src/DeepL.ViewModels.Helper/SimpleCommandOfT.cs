/*
 * A command that passes its parameter, cast to T, to an action; it is always enabled.
 */
using System.Windows.Input;

namespace DeepL.ViewModels.Helper;

public class SimpleCommand<T> : ICommand
{
    private readonly Action<T> execute;

    public SimpleCommand(Action<T> execute) => this.execute = execute;

    public event EventHandler? CanExecuteChanged { add { } remove { } }

    public bool CanExecute(object? parameter) => true;

    /// <summary>
    /// A parameter of another type throws InvalidCastException; null for a value type T throws as
    /// well.
    /// </summary>
    public void Execute(object? parameter) => execute((T)parameter!);
}
